using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win32Api
{
    /// <summary>
    /// Window messages, key state and screen metrics. Messages are handed to the window procedure of
    /// the Windows Forms control that owns the handle, so they reach the same place on every
    /// platform the framework runs on; a handle no control owns gets 0.
    /// </summary>
    public class User32
    {
        public const int VK_SHIFT = 0x10;
        public const int VK_CONTROL = 0x11;
        public const int VK_MENU = 0x12;

        public class VirtKey
        {
            public const int VK_SHIFT = User32.VK_SHIFT;
            public const int VK_CONTROL = User32.VK_CONTROL;
            public const int VK_MENU = User32.VK_MENU;
        }

        public const int SM_XVIRTUALSCREEN = 76;
        public const int SM_YVIRTUALSCREEN = 77;
        public const int SM_CXVIRTUALSCREEN = 78;
        public const int SM_CYVIRTUALSCREEN = 79;

        private static readonly MethodInfo wndProc =
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        private static IntPtr deliver(int hWnd, int msg, int wParam, IntPtr lParam)
        {
            Control c = Control.FromHandle(new IntPtr(hWnd));
            if (c == null)
                return IntPtr.Zero;
            object[] args = { Message.Create(c.Handle, msg, new IntPtr(wParam), lParam) };
            wndProc.Invoke(c, args);
            return ((Message)args[0]).Result;
        }

        public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
        {
            return deliver(hWnd, msg, wParam, new IntPtr(lParam)).ToInt32();
        }

        /// <summary>
        /// lParam is a structure (HDITEM, ...): it is passed by address and what the window writes
        /// into it is copied back.
        /// </summary>
        public static int SendMessage(int hWnd, int msg, int wParam, object lParam)
        {
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(lParam));
            try
            {
                Marshal.StructureToPtr(lParam, p, false);
                int res = deliver(hWnd, msg, wParam, p).ToInt32();
                Marshal.PtrToStructure(p, lParam);
                return res;
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        /// <summary>Queues the message to the window's thread and returns at once.</summary>
        public static bool PostMessage(int hWnd, int msg, int wParam, int lParam)
        {
            Control c = Control.FromHandle(new IntPtr(hWnd));
            if (c == null)
                return false;
            c.BeginInvoke(new MethodInvoker(delegate { deliver(hWnd, msg, wParam, new IntPtr(lParam)); }));
            return true;
        }

        /// <summary>The high bit (sign) is set while the key is down.</summary>
        public static short GetKeyState(int nVirtKey)
        {
            Keys mod;
            switch (nVirtKey)
            {
                case VK_SHIFT: mod = Keys.Shift; break;
                case VK_CONTROL: mod = Keys.Control; break;
                case VK_MENU: mod = Keys.Alt; break;
                default: return 0;
            }
            return (Control.ModifierKeys & mod) == mod ? unchecked((short)0x8000) : (short)0;
        }

        public static int GetSystemMetrics(int nIndex)
        {
            System.Drawing.Rectangle r = SystemInformation.VirtualScreen;
            switch (nIndex)
            {
                case SM_XVIRTUALSCREEN: return r.X;
                case SM_YVIRTUALSCREEN: return r.Y;
                case SM_CXVIRTUALSCREEN: return r.Width;
                case SM_CYVIRTUALSCREEN: return r.Height;
            }
            return 0;
        }
    }

    /// <summary>Virtual key codes.</summary>
    public class VirtualKeys
    {
        public const int VK_SHIFT = User32.VK_SHIFT;
        public const int VK_CONTROL = User32.VK_CONTROL;
        public const int VK_MENU = User32.VK_MENU;
    }

    /// <summary>List view messages.</summary>
    public enum ColumnMessage
    {
        LVM_FIRST = 0x1000,
        LVM_GETHEADER = LVM_FIRST + 31,
        LVM_SETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 54,
    }

    /// <summary>Header control item (HDITEM), laid out as the header control reads it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class HDITEM
    {
        public int mask;
        public int cxy;
        public IntPtr pszText;
        public IntPtr hbm;
        public int cchTextMax;
        public int fmt;
        public IntPtr lParam;
        public int iImage;
        public int iOrder;
    }

    /// <summary>Header control messages and flags.</summary>
    public class Win32api
    {
        public static readonly Win32api Instance = new Win32api();

        public readonly int LVM_GETHEADER = (int)ColumnMessage.LVM_GETHEADER;

        public class HDITEM_MASK
        {
            public const int HDI_WIDTH = 0x0001;
            public const int HDI_TEXT = 0x0002;
            public const int HDI_FORMAT = 0x0004;
            public const int HDI_IMAGE = 0x0020;
        }

        public class HD_FORMAT
        {
            public const int HDF_IMAGE = 0x0800;
            public const int HDF_STRING = 0x4000;
        }

        public class HDM_STATES
        {
            public const int HDM_GETITEM = 0x1203;
            public const int HDM_SETITEM = 0x1204;
            public const int HDM_SETIMAGELIST = 0x1208;
        }
    }
}
