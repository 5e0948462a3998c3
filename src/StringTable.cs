// Stand-in for the program's hidden-string store. The real strings are hidden from a reader and
// are not part of this source: Get returns a placeholder made from the id alone ("3668|3668" for
// 3668), which is a valid dialog filter, date format, path piece, IMAP folder name and non-empty
// search text. StringPool and A.ca05...cd3a... are the same store under the other two names.
namespace WelneLix
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return id + "|" + id;
        }
    }

    internal static class StringPool
    {
        internal static string Get(int id)
        {
            return StringTable.Get(id);
        }
    }
}

namespace A
{
    internal static class ca0518e8acbb6561cbb92d9a169eb213b
    {
        internal static string cd3aafaaaaceb4bc06be82bdf177d3c7a(int id)
        {
            return WelneLix.StringTable.Get(id);
        }
    }
}
