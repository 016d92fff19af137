/*
 * Gives a control a rounded-rectangle clipping region built from a GraphicsPath, or removes its
 * region when the style is None. The path is disposed in the finally block even if building the
 * region throws. The two-argument overload uses radius 8 and rounds all corners.
 */
using System.Drawing;
using CCWin.SkinClass;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CCWin.SkinControl
{
    /// <summary>
    /// 创建控件的圆角边框的区域类
    /// </summary>
    public static class RegionHelper
    {
        public static void CreateRegion(Control control, Rectangle bounds, int radius, RoundStyle roundStyle)
        {
            GraphicsPath gp=null;
            try
            {
                if (roundStyle != RoundStyle.None)
                {
                    gp = GraphicsPathHelper.CreatePath(bounds, radius, roundStyle, true);
                    Region region = new Region(gp);
                    // Widening with a 1-pixel pen and adding the result to the region keeps the
                    // outline's edge pixels visible instead of clipped.
                    gp.Widen(Pens.White);
                    region.Union(gp);
                    // The old region is disposed before it is replaced, and the control keeps the
                    // new one.
                    if (control.Region != null)
                        control.Region.Dispose();

                    control.Region = region;
                }
                else//否则,清除控件以反取消以前的区域设置
                {
                    if (control.Region != null)
                    {
                        control.Region.Dispose();
                        control.Region = null;
                    }
                }
            }
            finally
            {
                if (gp != null) gp.Dispose();
            }
        }
        public static void CreateRegion(Control control, Rectangle bounds)
        {
            CreateRegion(control, bounds, 8, RoundStyle.All);
        }
    }
}
