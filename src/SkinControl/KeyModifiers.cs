/*
 * Modifier flags for global hotkeys, combined with bitwise OR.
 */
using System;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 全局热键的修饰键。
    /// </summary>
    [Flags]
    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }
}
