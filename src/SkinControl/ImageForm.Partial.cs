/*
 * Declares InitializeBase, an optional partial hook for ImageForm's other parts.
 */
namespace CCWin.SkinControl
{
    public partial class ImageForm
    {
        partial void InitializeBase(ImageForm form);
    }
}
