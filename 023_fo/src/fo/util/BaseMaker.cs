/*
 * Declares static entry points into a native library named BaseMaker, through which managed code
 * creates database files, defines table columns and inserts rows. None of the functions takes a
 * handle, so any open database, current table or pending row exists only inside the native library
 * between calls. Strings cross as ANSI, so characters outside the system code page do not arrive
 * unchanged, and each bool result is marshalled from a 4-byte Win32 BOOL.
 */
using System;
using System.Runtime.InteropServices;

namespace fo.util
{
    public class BaseMaker
    {
        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool CreateAccessBase(string path);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool Create_dBase(string path);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool Close();

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool BeginTable(String tableName);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool EndTable();

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool DD_String(String columnName);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool DD_Integer(String columnName);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool DD_Double(String columnName);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool BeginInsert(String tableName);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool EndInsert();

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool DM_String(String columnName, String columnValue);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool DM_Integer(String columnName, Int32 columnValue);

        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern bool DM_Double(String columnName, Double columnValue);

        /// <summary>
        /// Returns an int code rather than a success flag like the other calls.
        /// </summary>
        [DllImport("BaseMaker", CharSet = CharSet.Ansi)]
        public static extern int GetError();
    }
}
