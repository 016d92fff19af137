namespace CCWin.SkinControl
{
    public partial class SkinButtonThemeBase
    {
        partial void InitializeInstance(SkinButtonThemeBase instance);
    }
}
