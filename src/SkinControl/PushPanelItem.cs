namespace CCWin.SkinControl
{
    /// <summary>
    /// 推拉面板的项，由 PushPanelItemCaptionClickEventArgs 携带。
    /// </summary>
    public class PushPanelItem
    {
    }
}
