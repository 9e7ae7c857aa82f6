/*
 * Declares the Win32 DestroyIcon import that releases native icon handles.
 */
using System;
using System.Runtime.InteropServices;
namespace MIRITIA.Resources
{
    public class User32
    {
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}
