/*
 * Holds an icon flag, a hotspot point and two native handles, laid out for unmanaged interop.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace S_plane
{
    /// <summary>
    /// Sequential layout keeps the fields in declaration order when the struct is marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IconInfo
    {
        /// <summary>
        /// A bool field marshals as a four-byte Win32 BOOL by default.
        /// </summary>
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }

}
