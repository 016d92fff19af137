/*
 * Paints skinned control backgrounds with GDI+ and draws small arrow glyphs. A caller's request
 * flows through a chain of thin wrappers: PaintSkinDefaultRadius fixes the corner radius at 8, and
 * PaintSkinDefaultOffset fixes the gradient split at 0.45. Both end in PaintSkinGradient. That
 * method fills a rounded or plain rectangle with either a flat base color or a glass gradient,
 * adds a glow and a translucent white highlight, then draws an outer and an inner border. The
 * small helpers take object parameters and cast them to Graphics, Brush, Pen, GraphicsPath or
 * arrays, so an argument of the wrong type fails with InvalidCastException at the helper. Most
 * GDI+ objects created here are released in finally blocks through DisposeObject.
 */
using System;

using System.Windows.Forms;

using System.Drawing;

using CCWin.SkinClass;



using System.Drawing.Drawing2D;

using CCWin.SkinControl;





using CCWin;



namespace SkinRendering
{
    
    internal class SkinBorderPainter
    {

    /// <summary>
    /// Passes radius 8 to PaintSkinWithGradientMode. Further down the chain the base position 0.45
    /// is added, so the final painter gets radius 8 and basePosition 0.45.
    /// </summary>
    internal static void PaintSkinDefaultRadius(object graphics, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
        PaintSkinWithGradientMode(graphics, rect, baseColor, borderColor, innerBorderColor, style, 8, drawBorder, drawGlass, mode);
        }




/// <summary>
/// Supplies basePosition 0.45, so the glass gradient gets its stops at 0, 0.45, 0.50 and 1.
/// </summary>
internal static void PaintSkinDefaultOffset(object graphics, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int radius, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
        PaintSkinGradientWithOffset(graphics, rect, baseColor, borderColor, innerBorderColor, style, radius, 0.45f, drawBorder, drawGlass, mode);
        }

/// <summary>
/// basePosition is the fraction along the gradient axis where the lighter leading band ends and the
/// plain base color begins. It also sets where the glow starts and how far the white highlight
/// reaches. Nothing is drawn when the usable rect is narrower or shorter than one pixel.
/// </summary>
internal static void PaintSkinGradient(object graphics, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int radius, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
        LinearGradientBrush gradientBrush;
            if (drawBorder)
            {
                // A 1-pixel pen drawn along a rectangle covers Width+1 by Height+1 pixels, so
                // shrinking first keeps the border inside the bounds the caller passed.
                rect.Width -= 1;
                rect.Height -= 1;
            }
            // Returning here also keeps a zero-size rectangle away from the LinearGradientBrush
            // constructor, which rejects one with ArgumentException.
            if (rect.Width < 1 || rect.Height < 1)
        {
        return;
        }
        // Both constructor colors are placeholders, because SetInterpolationColors below replaces
        // them with the four-stop blend.
        gradientBrush = new LinearGradientBrush(rect, TransparentColor(), TransparentColor(), mode);
        try
            {
            Brush fillBrush;
        ColorBlend blend;
        SolidBrush solidBrush;
        GraphicsPath fillPath;
        GraphicsPath highlightPath;
        SolidBrush highlightBrush;
        GraphicsPath borderPath;
        Pen borderPen;
        GraphicsPath innerBorderPath;
        Pen innerBorderPen;
        SolidBrush rectHighlightBrush;
        Pen rectBorderPen;
        Pen rectInnerBorderPen;
        // Both ends are lightened by (0,+35,+24,+9) and the basePosition stop by (0,+13,+8,+3),
        // followed by the plain base color just 0.05 later, which makes a sharp step. Example with
        // base RGB (100,150,200) and 0.45: the stops are (135,174,209) at 0, (113,158,203) at
        // 0.45, (100,150,200) at 0.50, and (135,174,209) at 1. Positions stay increasing only
        // while basePosition is at most 0.95.
        blend = new ColorBlend()
                {
            Positions = new float[] { 0f, basePosition, basePosition + 0.05f, 1f },
                    Colors = new Color[] { ShiftColor(baseColor, 0, 35, 24, 9), ShiftColor(baseColor, 0, 13, 8, 3), baseColor, ShiftColor(baseColor, 0, 35, 24, 9) }
                    };
                SetInterpolationColors(gradientBrush, blend);
                solidBrush = new SolidBrush(baseColor);
        // The gradient is used only when drawGlass is set; otherwise the whole area is filled with
        // the flat base color.
        fillBrush = (!drawGlass ? (Brush)solidBrush : (Brush)gradientBrush);
        // Any style other than RoundStyle.None takes the path-based branch; None falls through to
        // plain rectangle calls.
        if (style != RoundStyle.None)
                {
            fillPath = (GraphicsPath)CreateRoundPath(rect, radius, style, false);
            try
                    {
                FillGraphicsPath(graphics, fillBrush, fillPath);
                        }
            finally
                    {
                if (fillPath != null)
                        {
                    DisposeObject(fillPath);
                }
            }
            if (drawGlass)
                    {
                Rectangle highlightRect = rect;
                RectangleF glassRect = ToRectangleF(rect);
                // The glow rect starts at basePosition and is twice as long as the remaining part,
                // so half of it extends past rect. Example: height 40 and 0.45 give Y = top + 18
                // and height (40 - 18) * 2 = 44.
                if (mode == LinearGradientMode.Vertical)
                        {
                    glassRect.Y = rect.Y + rect.Height * basePosition;
                    glassRect.Height = (rect.Height - rect.Height * basePosition) * 2f;
                    } else {
                    glassRect.X = rect.X + rect.Width * basePosition;
                    glassRect.Width = (rect.Width - rect.Width * basePosition) * 2f;
                }
                        // Center alpha 170 and surround alpha 0 are passed straight to
                        // ControlPaintEx.DrawGlass.
                        DrawGlassEffect(graphics, glassRect, 170, 0);
                // The rounded branch adds the highlight for any base alpha above 0, while the
                // plain branch needs alpha above 80.
                if (baseColor.A > 0)
                        {
                    if (mode == LinearGradientMode.Vertical)
                            {
                        // The cast truncates the size: height 40 at 0.45 gives 18 pixels. The
                        // highlight is rounded only at the top (RoundStyle.Top), so its lower edge
                        // stays square where it meets the base color.
                        highlightRect.Height = (int)(highlightRect.Height * basePosition);
                        } else {
                        highlightRect.Width = (int)(rect.Width * basePosition);
                    }
                    highlightPath = (GraphicsPath)CreateRoundPath(highlightRect, radius, RoundStyle.Top, false);
                    try
                            {
                        // White at alpha 128, so the fill beneath stays half visible.
                        highlightBrush = new SolidBrush(CreateArgbColor(128, 255, 255, 255));
                        try
                                {
                            FillGraphicsPath(graphics, highlightBrush, highlightPath);
                                }
                        finally
                                {
                            if (highlightBrush != null)
                                {
                                DisposeObject(highlightBrush);
                            }
                        }
                        }
                    finally
                            {
                        if (highlightPath != null)
                            {
                            DisposeObject(highlightPath);
                        }
                    }
                }
            }
            if (drawBorder)
                {
                // The border path is built from the same (possibly shrunk) rect, radius and style
                // as the fill, so the outline follows the filled shape exactly.
                borderPath = (GraphicsPath)CreateRoundPath(rect, radius, style, false);
                    try
                    {
                    borderPen = new Pen(borderColor);
                    try
                        {
                    DrawOutlinePath(graphics, borderPen, borderPath);
                        }
                    finally
                        {
                    if (borderPen != null)
                                {
                    DisposeObject(borderPen);
                    }
                    }
                }
                    finally
                        {
                if (borderPath != null)
                        {
                DisposeObject(borderPath);
            }
        }

                // The inner border is drawn only when drawBorder is set. It sits one pixel inside
                // the outer border, with the same radius and style, and uses innerBorderColor.
                rect.Inflate(-1, -1);
        innerBorderPath = (GraphicsPath)CreateRoundPath(rect, radius, style, false);
                try
                    {
                innerBorderPen = new Pen(innerBorderColor);
                    try
                        {
                    DrawOutlinePath(graphics, innerBorderPen, innerBorderPath);
                    }
                finally
                        {
                    if (innerBorderPen != null)
                            {
                    DisposeObject(innerBorderPen);
                    }
                }
                 } 
                finally
                    {
                if (innerBorderPath != null)
                        {
                DisposeObject(innerBorderPath);
            }
        }
                    }
            } else {
            // The plain branch repeats the rounded logic with rectangle calls, using glow center
            // alpha 200 instead of 170.
            FillRectangleWithBrush(graphics, fillBrush, rect);
            if (drawGlass)
                {
                RectangleF rectGlass = ToRectangleF(rect);
                if (mode == LinearGradientMode.Vertical)
                        {
                    rectGlass.Y = rect.Y + rect.Height * basePosition;
                    rectGlass.Height = (rect.Height - rect.Height * basePosition) * 2f;
                    } else {
                    rectGlass.X = rect.X + rect.Width * basePosition;
                    rectGlass.Width = (rect.Width - rect.Width * basePosition) * 2f;
                }
                        DrawGlassEffect(graphics, rectGlass, 200, 0);
                // The highlight is skipped for bases with alpha 80 or less.
                if (baseColor.A > 80)
                        {
                    Rectangle rectHighlight = rect;
                    if (mode == LinearGradientMode.Vertical)
                            {
                        rectHighlight.Height = (int)(rectHighlight.Height * basePosition);
                        } else {
                        rectHighlight.Width = (int)(rect.Width * basePosition);
                    }
                    rectHighlightBrush = new SolidBrush(CreateArgbColor(128, 255, 255, 255));
                    try
                            {
                        FillRectangleWithBrush(graphics, rectHighlightBrush, rectHighlight);
                    }
                    finally
                            {
                        if (rectHighlightBrush != null)
                            {
                        DisposeObject(rectHighlightBrush);
                    }
                }
                    }
            }
            if (drawBorder)
                {
                // The outer and inner outlines mirror the rounded branch: the outer on rect, then
                // the inner after shrinking rect by one pixel on each side.
                rectBorderPen = new Pen(borderColor);
                try
                        {
                    DrawRectangleOutline(graphics, rectBorderPen, rect);
                    }
                finally
                        {
                    if (rectBorderPen != null)
                            {
                    DisposeObject(rectBorderPen);
                }
                }
                rect.Inflate(-1, -1);
                rectInnerBorderPen = new Pen(innerBorderColor);
                try
                        {
                    DrawRectangleOutline(graphics, rectInnerBorderPen, rect);
                    }
                finally
                        {
                    if (rectInnerBorderPen != null)
                            {
                    DisposeObject(rectInnerBorderPen);
                }
            }
            }
        }
        // The flat brush is released here, after both branches. The gradient brush is released in
        // the finally below, so it is freed even if painting throws.
        DisposeObject(solidBrush);
        } finally {
            if (gradientBrush != null)
            {
            DisposeObject(gradientBrush);
        }
    }
    }

/// <summary>
/// Draws a fixed-size filled triangle centered in rect, whatever the size of rect. Example: rect
/// (0,0,20,10) gives center (10,5), and Left gives the points (12,2), (12,8) and (9,5). Left, Up
/// and Right are matched explicitly; any other direction value draws the downward triangle.
/// </summary>
internal static void DrawArrowGlyph(object graphics, Rectangle rect, ArrowDirection direction, object brush)
        {
        // Integer division rounds the center down, so for odd sizes the glyph sits half a pixel
        // toward the top-left.
        Point center = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        Point[] points = null;
        ArrowDirection otherDirection;
        Point[] leftPoints;
        Point[] upPoints;
        Point[] rightPoints;
        Point[] downPoints;
        switch (direction)
        {
        case ArrowDirection.Left:
                leftPoints = new Point[3];
                leftPoints[0] = new Point(center.X + 2, center.Y - 3);
                leftPoints[1] = new Point(center.X + 2, center.Y + 3);
                leftPoints[2] = new Point(center.X - 1, center.Y);
                points = leftPoints;
                break;
        case ArrowDirection.Up:
                upPoints = new Point[3];
                upPoints[0] = new Point(center.X - 3, center.Y + 2);
                upPoints[1] = new Point(center.X + 3, center.Y + 2);
                upPoints[2] = new Point(center.X, center.Y - 2);
                points = upPoints;
                break;
        default:
                otherDirection = direction;
                // Inside the default case, only Right gets its own shape; everything else becomes
                // the 6-wide, 3-tall downward triangle.
                if (otherDirection == ArrowDirection.Right)
                    {
                rightPoints = new Point[3];
                    rightPoints[0] = new Point(center.X - 2, center.Y - 3);
                    rightPoints[1] = new Point(center.X - 2, center.Y + 3);
                    rightPoints[2] = new Point(center.X + 1, center.Y);
                    points = rightPoints;
                    break;
            } else {
                downPoints = new Point[3];
                downPoints[0] = new Point(center.X - 3, center.Y - 1);
                downPoints[1] = new Point(center.X + 3, center.Y - 1);
                downPoints[2] = new Point(center.X, center.Y + 2);
                points = downPoints;
                break;
        }
        }
            FillArrowPolygon(graphics, brush, points);
        }

/// <summary>
/// Adds a signed offset to each ARGB channel and clamps the result into 0..255. Example: R 240 + 35
/// gives 275, clamped to 255, and G 10 - 20 gives -10, raised to 0 by Maximum. Values above 255 are
/// caught by the if, and negative ones by Maximum.
/// </summary>
internal static Color ShiftColorChannels(Color color, int alpha, int red, int green, int blue)
        {
        int baseAlpha;
        int baseRed;
        int baseGreen;
        int baseBlue;
        baseAlpha = color.A;
        baseRed = color.R;
        baseGreen = color.G;
        baseBlue = color.B;
            if (alpha + baseAlpha <= 255)
            {
            alpha = Maximum(0, alpha + baseAlpha);
            } else {
            alpha = 255;
            }
            if (red + baseRed <= 255)
            {
            red = Maximum(0, red + baseRed);
            } else {
            red = 255;
            }
            if (green + baseGreen <= 255)
            {
            green = Maximum(0, green + baseGreen);
            } else {
            green = 255;
            }
            if (blue + baseBlue <= 255)
            {
            blue = Maximum(0, blue + baseBlue);
            } else {
            blue = 255;
            }
        return CreateArgbColor(alpha, red, green, blue);
        }



/// <summary>
/// Forwards unchanged. The base position 0.45 is added one step later, by PaintSkinDefaultOffset.
/// </summary>
internal static void PaintSkinWithGradientMode(object graphics, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int radius, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
    PaintSkinDefaultOffset(graphics, rect, baseColor, borderColor, innerBorderColor, style, radius, drawBorder, drawGlass, mode);
    }



/// <summary>
/// Forwards all arguments unchanged to PaintSkinGradient.
/// </summary>
internal static void PaintSkinGradientWithOffset(object graphics, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int radius, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
    PaintSkinGradient(graphics, rect, baseColor, borderColor, innerBorderColor, style, radius, basePosition, drawBorder, drawGlass, mode);
    }



/// <summary>
/// Used as the placeholder start and end color of the gradient brush, which the interpolation blend
/// then overrides.
/// </summary>
internal static Color TransparentColor()
        {
    return Color.Transparent;
    }



/// <summary>
/// Same arguments and result as ShiftColorChannels.
/// </summary>
internal static Color ShiftColor(Color color, int alpha, int red, int green, int blue)
        {
    return ShiftColorChannels(color, alpha, red, green, blue);
    }


internal static void SetBlendPositions(object blend, object positions)
        {
    ((ColorBlend)blend).Positions = (float[])positions;
    }


internal static void SetBlendColors(object blend, object colors)
        {
    ((ColorBlend)blend).Colors = (Color[])colors;
    }


/// <summary>
/// Setting InterpolationColors replaces the brush's two-color start/end setting with the multi-stop
/// blend.
/// </summary>
internal static void SetInterpolationColors(object brush, object blend)
        {
    ((LinearGradientBrush)brush).InterpolationColors = (ColorBlend)blend;
    }


/// <summary>
/// Delegates to GraphicsPathHelper.CreatePath. Every caller here passes correction false and casts
/// the result back to GraphicsPath. The caller owns the returned path and must dispose it.
/// </summary>
internal static object CreateRoundPath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
    return GraphicsPathHelper.CreatePath(rect, radius, style, correction);
    }


/// <summary>
/// Fills the given path with the given brush on the cast Graphics.
/// </summary>
internal static void FillGraphicsPath(object graphics, object brush, object path)
        {
    ((Graphics)graphics).FillPath((Brush)brush, (GraphicsPath)path);
    }


/// <summary>
/// Casts to IDisposable before disposing, so a non-disposable argument throws InvalidCastException.
/// Callers check for null first.
/// </summary>
internal static void DisposeObject(object disposable)
        {
    ((IDisposable)disposable).Dispose();
    }


/// <summary>
/// Relies on the implicit Rectangle-to-RectangleF conversion, which keeps the same coordinates as
/// floats so glow bounds can take fractional values.
/// </summary>
internal static RectangleF ToRectangleF(Rectangle rect)
        {
    return rect;
    }


/// <summary>
/// Forwards the glow bounds and the two alpha values to ControlPaintEx.DrawGlass.
/// </summary>
internal static void DrawGlassEffect(object graphics, RectangleF glassRect, int alphaCenter, int alphaSurround)
        {
    ControlPaintEx.DrawGlass((Graphics)graphics, glassRect, alphaCenter, alphaSurround);
    }


/// <summary>
/// Color.FromArgb throws ArgumentException for any component outside 0..255, which is why
/// ShiftColorChannels clamps first.
/// </summary>
internal static Color CreateArgbColor(int alpha, int red, int green, int blue)
        {
    return Color.FromArgb(alpha, red, green, blue);
    }


internal static void DrawOutlinePath(object graphics, object pen, object path)
        {
    ((Graphics)graphics).DrawPath((Pen)pen, (GraphicsPath)path);
    }


internal static void FillRectangleWithBrush(object graphics, object brush, Rectangle rect)
        {
    ((Graphics)graphics).FillRectangle((Brush)brush, rect);
    }


/// <summary>
/// Outlines the rect with the pen, which is why PaintSkinGradient shrinks rect by one pixel when
/// borders are drawn.
/// </summary>
internal static void DrawRectangleOutline(object graphics, object pen, Rectangle rect)
        {
    ((Graphics)graphics).DrawRectangle((Pen)pen, rect);
    }


/// <summary>
/// Fills the triangle whose points DrawArrowGlyph builds.
/// </summary>
internal static void FillArrowPolygon(object graphics, object brush, object points)
        {
    ((Graphics)graphics).FillPolygon((Brush)brush, (Point[])points);
    }


/// <summary>
/// ShiftColorChannels uses it as the lower clamp to 0.
/// </summary>
internal static int Maximum(int first, int second)
        {
    return Math.Max(first, second);
    }


}

}
