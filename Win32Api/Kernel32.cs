using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Win32Api
{
    /// <summary>Date and time fields as GetLocalTime fills them.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class SYSTEMTIME
    {
        public short wYear;
        public short wMonth;
        public short wDayOfWeek;
        public short wDay;
        public short wHour;
        public short wMinute;
        public short wSecond;
        public short wMilliseconds;
    }

    /// <summary>Clock and temporary folder, taken from the framework.</summary>
    public class Kernel32
    {
        public static void GetLocalTime(SYSTEMTIME st)
        {
            DateTime dt = DateTime.Now;
            st.wYear = (short)dt.Year;
            st.wMonth = (short)dt.Month;
            st.wDayOfWeek = (short)dt.DayOfWeek;
            st.wDay = (short)dt.Day;
            st.wHour = (short)dt.Hour;
            st.wMinute = (short)dt.Minute;
            st.wSecond = (short)dt.Second;
            st.wMilliseconds = (short)dt.Millisecond;
        }

        /// <summary>
        /// Puts the temporary folder (with its trailing separator) into buffer and returns its
        /// length; when it does not fit in nBufferLength, the buffer is left alone and the length
        /// needed is returned.
        /// </summary>
        public static int GetTempPath(int nBufferLength, StringBuilder buffer)
        {
            string path = Path.GetTempPath();
            if (path.Length >= nBufferLength)
                return path.Length + 1;
            buffer.Length = 0;
            buffer.Append(path);
            return path.Length;
        }
    }

    /// <summary>COM start and stop, and new GUIDs. The framework itself keeps the thread's COM state.</summary>
    public class Ole32
    {
        public const int S_OK = 0;

        public static int CoInitialize(int pvReserved)
        {
            return S_OK;
        }

        public static void CoUninitialize()
        {
        }

        public static Guid CoCreateGuid()
        {
            return Guid.NewGuid();
        }
    }

    /// <summary>Sort states of list columns (combined with the sort keys 1 to 4, so they start at 64).</summary>
    public class GeneralConst
    {
        public const int SORT_TYPE_NONE = 64;
        public const int SORT_TYPE_ASC = 128;
        public const int SORT_TYPE_DESC = 256;
        /// <summary>Sort key: the current (old) name first.</summary>
        public const int SORTBY_NAME_OLD = 1;
        /// <summary>List column of the current name (column 0 is the row number).</summary>
        public const int SORT_COL_NAME_OLD = 1;
    }

    public class BoardConst
    {
        public const int SORT_COL_NAME_OLD = GeneralConst.SORT_COL_NAME_OLD;
    }
}
