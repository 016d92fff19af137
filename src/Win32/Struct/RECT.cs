using System.Runtime.InteropServices;

namespace CCWin.Win32.Struct
{
    /// <summary>
    /// A Win32 RECT: the left, top, right and bottom edges, in that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
