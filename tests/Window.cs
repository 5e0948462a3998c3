/*
 * Gives the tests reflection access to MainWindow's non-public fields and methods, and a way to
 * get a shown window. Get and Set find a field by name, public or private. Call invokes a
 * non-public instance method and returns its result.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelneLix.Tests
{
    /// <summary>Reaches the window's private controls and methods, as the program joins them.</summary>
    internal static class Window
    {
        internal static MainWindow Shown()
        {
            MainWindow window = new MainWindow();
            window.Show();
            // Processes the messages that showing queued before a test reads any control.
            Application.DoEvents();
            return window;
        }

        internal static T Get<T>(this MainWindow window, string name)
        {
            // A wrong name gives a null FieldInfo and throws here; a wrong T throws
            // InvalidCastException.
            return (T)Field(name).GetValue(window);
        }

        internal static void Set(this MainWindow window, string name, object value)
        {
            Field(name).SetValue(window, value);
        }

        internal static object Call(this MainWindow window, string name, params object[] args)
        {
            return typeof(MainWindow).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, args);
        }

        private static FieldInfo Field(string name)
        {
            return typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
