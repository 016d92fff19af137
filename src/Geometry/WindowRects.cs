/*
 * Holds plain structs for window rectangles and placement data, plus pointer constants and helpers
 * that split a packed 32-bit int into 16-bit halves. Bounds stores edges and derives width and
 * height as differences in ToString, and WindowLayout groups three Bounds with one
 * NativeWindowInfo.
 */
using System;
namespace Geometry
{
  internal static class WindowRects
  {
    public struct Bounds
    {
      public int Left;
      public int Top;
      public int Right;
      public int Bottom;

      public Bounds(int left, int top, int right, int bottom)
      {
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
      }

      public override string ToString()
      {
        return "{ Left:" + Left + ", Top:" + Top + ", Width:" + (Right - Left).ToString() + ", Height:" + (Bottom - Top).ToString() + "}";
      }
    }
    public struct NativeWindowInfo
    {
      public IntPtr WindowHandle;
      public IntPtr ParentHandle;
      public int X;
      public int Y;
      public int Width;
      public int Height;
      public uint Style;
    }
    public struct WindowLayout
    {
      public Bounds NormalBounds;
      public Bounds MinimizedBounds;
      public Bounds MaximizedBounds;
      public NativeWindowInfo Placement;
    }

    public static readonly IntPtr PtrOne = new IntPtr(1);
    public static readonly IntPtr PtrZero = IntPtr.Zero;

    public static int LowWord(int a)
    {
      // Masking keeps the result in 0..65535, so 0x00030002 gives 2.
      return a & 0xffff;
    }

    public static int HighWord(int a)
    {
      // Arithmetic shift keeps the sign, so 0x00030002 gives 3 but -1 gives -1.
      return a >> 16;
    }
  }
}
