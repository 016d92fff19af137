namespace CCWin.SkinControl
{
    /// <summary>
    /// 文字的特效。
    /// </summary>
    public enum ArtTextStyle
    {
        /// <summary>普通文字。</summary>
        None
    }
}
