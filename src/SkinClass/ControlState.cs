namespace CCWin.SkinClass
{
    /// <summary>
    /// 控件的状态。
    /// </summary>
    public enum ControlState
    {
        /// <summary>正常。</summary>
        Normal,
        /// <summary>鼠标悬浮。</summary>
        Hover,
        /// <summary>鼠标按下。</summary>
        Pressed
    }
}
