using System;
using System.Runtime.InteropServices;

namespace IxreNo
{
    /// <summary>
    /// Window messages and user32 calls used by the form.
    /// </summary>
    static class GeneralApi
    {
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        [DllImport("user32.dll", EntryPoint = "HideCaret", SetLastError = true)]
        private static extern bool HideCaretNative(IntPtr hWnd);

        /// <summary>
        /// Where user32 has no HideCaret (Mono on Linux) the caret is left as it is.
        /// </summary>
        public static bool HideCaret(IntPtr hWnd)
        {
            try
            {
                return HideCaretNative(hWnd);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
