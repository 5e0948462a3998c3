// Stand-in for the program's hidden-string store. The real strings are hidden from a reader and
// are not part of this source: Get returns a placeholder made from the id alone ("3668|3668" for
// 3668), which is a valid dialog filter, date format, path piece, IMAP folder name and non-empty
// search text.
namespace WelneLix
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return id + "|" + id;
        }
    }
}
