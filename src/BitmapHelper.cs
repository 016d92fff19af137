/*
 * Computes the mean colour of a bitmap. It locks the pixels as 32-bit ARGB and sums the blue,
 * green and red bytes of every pixel. It divides each sum by the pixel count and returns an opaque
 * colour. If any step throws, it returns mid-grey instead. The internal helpers take object
 * arguments, cast them to the System.Drawing types, and make a single property or method call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

namespace CCWin
{

    public static class BitmapHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static unsafe Color GetImageAverageColor(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }

            int col = GetImageWidth(bitmap);
            int row = GetImageHeight(bitmap);
            Rectangle rect = new Rectangle(0, 0, col, row);

            try
            {
                BitmapData srcData = (BitmapData)LockBitmapData(bitmap, rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                byte* srcImgRow = (byte*)GetScan0(srcData);
                // Padding bytes at the end of each row that the inner loop does not consume. For
                // example, width 10 with stride 40 leaves 0, and stride 48 leaves 8 to skip.
                int stride = GetStride(srcData) - (GetBitmapDataWidth(srcData) * 4);
                int totalCnt = col * row;

                // Sums are 64-bit because an int would overflow once roughly 8.4 million fully
                // bright pixels are added.
                long blue = 0;
                long green = 0;
                long red = 0;

                for (int y = 0; y < row; y++)
                {
                    for (int x = 0; x < col; x++)
                    {
                        // Format32bppArgb stores each pixel in memory as blue, green, red, then
                        // alpha. The fourth increment steps over alpha, so transparency does not
                        // affect the result.
                        blue += *srcImgRow++;
                        green += *srcImgRow++;
                        red += *srcImgRow++;
                        srcImgRow++;
                    }

                    srcImgRow += stride;
                }

                UnlockBitmapData(bitmap, srcData);

                // Each quotient lies between 0 and 255, so the casts below cannot overflow. An
                // empty bitmap ends up in the catch block instead and yields grey.
                blue /= totalCnt;
                green /= totalCnt;
                red /= totalCnt;

                return ColorFromArgb(255, (int)red, (int)green, (int)blue);
            }
            catch
            {
                // Fallback for any failure, such as an unsupported image or a zero-sized
                // rectangle.
                return ColorFromRgb(127, 127, 127);
            }  
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetImageWidth(object image)
        {
            return ((System.Drawing.Image)image).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetImageHeight(object image)
        {
            return ((System.Drawing.Image)image).Height;
        }

        /// <summary>
        /// Locks the given rectangle and converts the pixels to the requested format. The caller
        /// must pass the result to UnlockBitmapData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object LockBitmapData(object bitmap, Rectangle rect, ImageLockMode mode, PixelFormat format)
        {
            return ((System.Drawing.Bitmap)bitmap).LockBits(rect, mode, format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetScan0(object data)
        {
            return ((System.Drawing.Imaging.BitmapData)data).Scan0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetStride(object data)
        {
            return ((System.Drawing.Imaging.BitmapData)data).Stride;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetBitmapDataWidth(object data)
        {
            return ((System.Drawing.Imaging.BitmapData)data).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnlockBitmapData(object bitmap, object data)
        {
            ((System.Drawing.Bitmap)bitmap).UnlockBits((System.Drawing.Imaging.BitmapData)data);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int alpha, int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(alpha, red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
    }
}
