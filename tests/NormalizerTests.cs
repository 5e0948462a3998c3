/*
 * Calls MainWindow's private NormalizeHtmlBody through reflection on a window that is created but
 * never shown. Its output is checked for bodies assembled from string-table pieces, and for a null
 * body.
 */
using System.Reflection;
using Xunit;

namespace WelneLix.Tests
{
    /// <summary>The HTML normalizer that each uploaded message goes through.</summary>
    public class NormalizerTests
    {
        private static string Normalize(string html)
        {
            // NormalizeHtmlBody takes its argument by ref, and Invoke copies the new value back
            // into args. That way args[0] holds the result even after the window is disposed.
            object[] args = { html };
            using (MainWindow window = new MainWindow())
            {
                typeof(MainWindow).GetMethod("NormalizeHtmlBody", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, args);
            }
            return (string)args[0];
        }

        [Fact]
        public void FirstChainRewritesABodyWithBothMarkers()
        {
            string html = Normalize(StringTable.Get(39209) + StringTable.Get(39241) + StringTable.Get(39257) + StringTable.Get(39244));

            Assert.Equal(StringTable.Get(39209) + StringTable.Get(39241) + StringTable.Get(39270), html);
        }

        [Fact]
        public void OuterMarkerWithoutTheInnerOneLeavesTheBody()
        {
            string body = StringTable.Get(39230) + StringTable.Get(39257) + StringTable.Get(40826);

            Assert.Equal(body, Normalize(body));
        }

        [Fact]
        public void SecondChainCountsItsMarkerAtTheStart()
        {
            string html = Normalize(StringTable.Get(34712) + StringTable.Get(40826));

            Assert.Equal(StringTable.Get(34712) + StringTable.Get(40035), html);
        }

        [Fact]
        public void NullBodyStaysNull()
        {
            Assert.Null(Normalize(null));
        }
    }
}
