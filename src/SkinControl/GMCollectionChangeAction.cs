namespace CCWin.SkinControl
{
    /// <summary>
    /// The kind of change that a GMCollectionChangeArgs describes.
    /// </summary>
    public enum GMCollectionChangeAction
    {
        Add,
        Insert,
        Remove,
        Replace,
        Clear
    }
}
