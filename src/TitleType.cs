namespace CCWin
{
    /// <summary>
    /// 标题栏文字的效果。
    /// </summary>
    public enum TitleType
    {
        /// <summary>不绘制标题文字。</summary>
        None,
        /// <summary>绘制标题文字。</summary>
        Title
    }
}
