/*
 * Exposes user32 window, message and hook functions behind a platform check. Each public method
 * tests IsWindows first and calls the matching NativeMethods import only when it is true.
 * Otherwise the bool calls give false, the int and uint calls give 0, the handle calls give
 * IntPtr.Zero, and out parameters stay zeroed. The constants are a message code, a caption
 * hit-test code and the GetMessage hook id, for callers to pass in.
 */
using System;
using System.Runtime.InteropServices;

namespace AutoMacro.Utils
{
    /// <summary>
    /// Win32 calls of user32.dll. They are made on Windows only; elsewhere each one does nothing and
    /// returns an empty result.
    /// </summary>
    public static class API
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        public const int WH_GETMESSAGE = 3;

        /// <summary>
        /// The callback shape SetWindowsHookEx takes. The native side holds only a function
        /// pointer, so the caller must keep the delegate referenced until UnhookWindowsHookEx.
        /// </summary>
        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sequential layout keeps the fields in Win32 RECT order for marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Only NT-based Windows passes; any other platform skips the native call.
        /// </summary>
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static bool ReleaseCapture() => IsWindows && NativeMethods.ReleaseCapture();

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam) =>
            IsWindows ? NativeMethods.SendMessage(hWnd, msg, wParam, lParam) : 0;

        public static bool GetClientRect(IntPtr hWnd, out RECT lpRect)
        {
            // An out parameter must be assigned on every path, so it is zeroed first. On Windows
            // the native call then fills it.
            lpRect = new RECT();
            return IsWindows && NativeMethods.GetClientRect(hWnd, out lpRect);
        }

        public static IntPtr GetParent(IntPtr hWnd) => IsWindows ? NativeMethods.GetParent(hWnd) : IntPtr.Zero;

        public static uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId)
        {
            // Zeroed first for the same reason as GetClientRect's rectangle.
            lpdwProcessId = 0;
            return IsWindows ? NativeMethods.GetWindowThreadProcessId(hWnd, out lpdwProcessId) : 0;
        }

        public static IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId) =>
            IsWindows ? NativeMethods.SetWindowsHookEx(idHook, lpfn, hMod, dwThreadId) : IntPtr.Zero;

        public static bool UnhookWindowsHookEx(IntPtr hhk) => IsWindows && NativeMethods.UnhookWindowsHookEx(hhk);

        public static int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam) =>
            IsWindows ? NativeMethods.CallNextHookEx(hhk, nCode, wParam, lParam) : 0;

        /// <summary>
        /// Private, so every call goes through the platform check above. A DllImport binds on its
        /// first call, so user32.dll is never loaded where the check fails.
        /// </summary>
        private static class NativeMethods
        {
            [DllImport("user32.dll")]
            public static extern bool ReleaseCapture();

            [DllImport("user32.dll")]
            public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

            [DllImport("user32.dll")]
            public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

            [DllImport("user32.dll")]
            public static extern IntPtr GetParent(IntPtr hWnd);

            [DllImport("user32.dll")]
            public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

            [DllImport("user32.dll")]
            public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

            [DllImport("user32.dll")]
            public static extern bool UnhookWindowsHookEx(IntPtr hhk);

            [DllImport("user32.dll")]
            public static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
        }
    }
}
