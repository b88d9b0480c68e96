using System;
using System.Runtime.InteropServices;

namespace Selnelin.Mirorex
{
    /// <summary>
    /// The user32 calls that the controls make on their SDK units.
    /// </summary>
    internal static class Win32ApiWrapper
    {
        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
    }
}
