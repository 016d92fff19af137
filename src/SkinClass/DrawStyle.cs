namespace CCWin.SkinClass
{
    /// <summary>
    /// 控件的绘制方式。
    /// </summary>
    public enum DrawStyle
    {
        /// <summary>按系统样式绘制。</summary>
        None,
        /// <summary>按状态绘制图片。</summary>
        Img
    }
}
