using System;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 系统按钮的事件数据。
    /// </summary>
    public class SysButtonEventArgs : EventArgs
    {
    }
}
