/*
 * Turns Bitmap objects into GDI bitmap handles and records them in a caller-supplied list, which
 * DisposeObject later empties by deleting each recorded handle through the native DeleteObject
 * call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CCWin.Win32;

namespace CCWin
{
    public class CommonHelperJia
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IntPtr GetBitMapInptr(Bitmap _bitmap, Color _color, List<IntPtr> listHbitmap)
        {
            IntPtr _ptr = _bitmap.GetHbitmap(_color);
            // The list is kept free of duplicate handles, so DisposeObject deletes each handle
            // once.
            if (!listHbitmap.Contains(_ptr))
            {
                listHbitmap.Add(_ptr);
            }
            return _ptr;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IntPtr GetBitMapInptr(Bitmap _bitmap, List<IntPtr> listHbitmap)
        {
            // Works like the colour overload, but calls GetHbitmap without a background colour
            // argument.
            IntPtr _ptr = _bitmap.GetHbitmap();
            if (!listHbitmap.Contains(_ptr))
            {
                listHbitmap.Add(_ptr);
            }
            return _ptr;
        }
      
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DisposeObject(List<IntPtr> listHbitmap)
        {
           try {
            while (listHbitmap.Count > 0)
            {
                
                IntPtr _ptr = listHbitmap[0];

                // Each handle is deleted before it is removed from the list, so if a call throws,
                // the catch ends the whole loop and swallows the exception, and this handle and
                // any later ones stay in the list.
                CCWin.Win32.NativeMethods.DeleteObject(_ptr);

                listHbitmap.RemoveAt(0);

            }
           } catch { }
        }
    }

}
