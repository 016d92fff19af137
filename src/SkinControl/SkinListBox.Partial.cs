namespace CCWin.SkinControl
{
    public partial class SkinListBox
    {
        partial void InitializeListBox(SkinListBox listBox);
    }
}
