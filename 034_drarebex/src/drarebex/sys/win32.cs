/*
 * Wraps Win32 GetSystemMetrics to read the virtual screen spanning all monitors, and GetKeyState
 * to check whether Ctrl or Shift is held.
 */
namespace drarebex.sys
{
    public class win32
    {
        /// <summary>
        /// Metrics 76 and 77 are the left and top of the virtual screen. They can be negative when
        /// a monitor sits left of or above the primary one.
        /// </summary>
        public const int SM_XVIRTUALSCREEN = 76;
        public const int SM_YVIRTUALSCREEN = 77;
        /// <summary>
        /// Metrics 78 and 79 are the virtual screen's width and height. getVirtualScreenXmax and
        /// getVirtualScreenYmax return them unchanged.
        /// </summary>
        public const int SM_CXVIRTUALSCREEN = 78;
        public const int SM_CYVIRTUALSCREEN = 79;
        public const int bit15 = 0x8000;
        public const int bit00 = 0x0001;

        public static int getVirtualScreenXmin()
        {
            return Win32Api.User32.GetSystemMetrics(SM_XVIRTUALSCREEN);
        }

        public static int getVirtualScreenYmin()
        {
            return Win32Api.User32.GetSystemMetrics(SM_YVIRTUALSCREEN);
        }

        public static int getVirtualScreenXmax()
        {
            return Win32Api.User32.GetSystemMetrics(SM_CXVIRTUALSCREEN);
        }

        public static int getVirtualScreenYmax()
        {
            return Win32Api.User32.GetSystemMetrics(SM_CYVIRTUALSCREEN);
        }

        public static bool getKbdCtrlPressed()
        {
            // GetKeyState sets the high-order bit, masked by bit15, while the key is down as of
            // the current thread message.
            return (Win32Api.User32.GetKeyState(Win32Api.User32.VirtKey.VK_CONTROL) & bit15) == bit15;
        }

        public static bool getKbdShiftPressed()
        {
            return (Win32Api.User32.GetKeyState(Win32Api.User32.VirtKey.VK_SHIFT) & bit15) == bit15;
        }
    }
}
