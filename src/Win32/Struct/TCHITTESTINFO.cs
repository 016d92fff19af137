using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.Win32.Struct
{
    /// <summary>
    /// Field order and types must match the native layout, with Point marshalled as two ints
    /// followed by the flags int.
    /// </summary>
    public struct TCHITTESTINFO
    {
        /// <summary>
        /// Screen or client coordinates of point to test (specified by input).
        /// </summary>
        public Point Point;
        /// <summary>
        /// List of flags indicating the results of a hit test (filled in on return).
        /// </summary>
        public int Flags;

        public TCHITTESTINFO(Point location)
        {
            Point = location;
            // The system overwrites this preset value with the hit result.
            Flags = 0x06;
        }
    }
}
