using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Runtime.CompilerServices;

namespace CCWin.SkinClass
{
  public class DesktopIcon
  {
    /// <summary>
    /// Fields are copied byte for byte into the list view's process, so their order and types set
    /// the layout it reads. Do not reorder them.
    /// </summary>
    private struct ListViewItemBuffer
    {

      public int Mask;

      public int ItemIndex;

      public int SubItemIndex;

      public int State;

      public int StateMask;

      public IntPtr TextBuffer;

      public int TextMaxLength;
    }

    private int itemMask;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetItemCount(IntPtr a)
    {
      return DesktopIcon.SendMessage(a, 4100u, 0, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool GetItemPosition(IntPtr a, int b, IntPtr c)
    {
      // A nonzero reply counts as success. The position is written at address c inside the other
      // process.
      return !(DesktopIcon.SendMessage(a, 4112u, b, c.ToInt32()) == 0);
    }

    [DllImport("user32.DLL", EntryPoint = "SendMessage")]
    private static extern int SendMessage(IntPtr p0, uint p1, int p2, int p3);

    [DllImport("user32.DLL", EntryPoint = "FindWindow")]
    private static extern IntPtr FindWindow(string p0, string p1);
    [DllImport("user32.DLL", EntryPoint = "FindWindowEx")]
    private static extern IntPtr FindWindowEx(IntPtr p0, IntPtr p1, string p2, string p3);
    [DllImport("user32.DLL", EntryPoint = "GetWindowThreadProcessId")]
    private static extern uint GetWindowThreadProcessId(IntPtr p0, out uint p1);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetSysVer()
    {
      return Environment.OSVersion.Version.ToString();
    }

    /// <summary>
    /// Returns one label per list view item, in item order. An empty desktop gives an empty array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string[] GetIcoName()
    {
      IntPtr a = DesktopIcon.FindWindow("Progman", null);
      a = DesktopIcon.FindWindowEx(a, IntPtr.Zero, "SHELLDLL_DefView", null);
      a = DesktopIcon.FindWindowEx(a, IntPtr.Zero, "SysListView32", null);
      int b = GetItemCount(a);
      uint processId;
      DesktopIcon.GetWindowThreadProcessId(a, out processId);
      IntPtr intPtr = DesktopIcon.OpenProcess(56u, false, processId);
      // One block in the other process holds the request struct at its start and the text buffer
      // right after it. On 32-bit that is 28 + 256 = 284 bytes, well within 4096.
      IntPtr intPtr2 = DesktopIcon.VirtualAllocEx(intPtr, IntPtr.Zero, 4096u, 12288u, 4u);
      string[] array = new string[b];
      try
      {
        for (int i = 0; i < b; i++)
        {
          byte[] array2 = new byte[256];
          DesktopIcon.ListViewItemBuffer[] array3 = new DesktopIcon.ListViewItemBuffer[1];
          array3[0].Mask = this.itemMask;
          array3[0].ItemIndex = i;
          array3[0].SubItemIndex = 0;
          array3[0].TextMaxLength = array2.Length;
          array3[0].TextBuffer = (IntPtr)(intPtr2.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)));
          uint num = 0u;
          WriteProcessMemory(intPtr, intPtr2, Marshal.UnsafeAddrOfPinnedArrayElement(array3, 0), Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)), ref num);
          SendMessage(a, 4171u, i, intPtr2.ToInt32());
          ReadProcessMemory(intPtr, (IntPtr)(intPtr2.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer))), Marshal.UnsafeAddrOfPinnedArrayElement(array2, 0), array2.Length, ref num);
          // num is the byte count actually read. The bytes are decoded as UTF-16, so 256 bytes
          // give at most 128 characters.
          string text = Encoding.Unicode.GetString(array2, 0, (int)num);
          // A one-element char array holds '\0', so TrimEnd strips the padding nulls.
          char[] trimChars = new char[1];
          array[i] = text.TrimEnd(trimChars);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        // Runs even when a call throws, so the remote block is released and the process handle
        // closed.
        VirtualFreeEx(intPtr, intPtr2, 0u, 32768u);
        CloseHandle(intPtr);
      }
      return array;
    }

    [DllImport("kernel32.dll", EntryPoint = "OpenProcess")]
    private static extern IntPtr OpenProcess(uint p0, bool p1, uint p2);
    [DllImport("kernel32.dll", EntryPoint = "VirtualAllocEx")]
    private static extern IntPtr VirtualAllocEx(IntPtr p0, IntPtr p1, uint p2, uint p3, uint p4);
    [DllImport("kernel32.dll", EntryPoint = "VirtualFreeEx")]
    private static extern bool VirtualFreeEx(IntPtr p0, IntPtr p1, uint p2, uint p3);
    [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
    private static extern bool CloseHandle(IntPtr p0);
    [DllImport("kernel32.dll", EntryPoint = "WriteProcessMemory")]
    private static extern bool WriteProcessMemory(IntPtr p0, IntPtr p1, IntPtr p2, int p3, ref uint p4);
    [DllImport("kernel32.dll", EntryPoint = "ReadProcessMemory")]
    private static extern bool ReadProcessMemory(IntPtr p0, IntPtr p1, IntPtr p2, int p3, ref uint p4);

    /// <summary>
    /// If no label matches, this returns Point(0,0). With duplicate labels the last match wins,
    /// because the loop keeps going.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Point GetIcoPoint(string icoName)
    {
      IntPtr a = DesktopIcon.FindWindow("Progman", null);
      a = DesktopIcon.FindWindowEx(a, IntPtr.Zero, "SHELLDLL_DefView", null);
      a = DesktopIcon.FindWindowEx(a, IntPtr.Zero, "SysListView32", null);
      int num = GetItemCount(a);
      uint processId;
      DesktopIcon.GetWindowThreadProcessId(a, out processId);
      IntPtr intPtr = DesktopIcon.OpenProcess(56u, false, processId);
      IntPtr intPtr2 = DesktopIcon.VirtualAllocEx(intPtr, IntPtr.Zero, 4096u, 12288u, 4u);
      Point[] location = new Point[1];
      try
      {
        for (int i = 0; i < num; i++)
        {
          byte[] array = new byte[256];
          DesktopIcon.ListViewItemBuffer[] array2 = new DesktopIcon.ListViewItemBuffer[1];
          array2[0].Mask = this.itemMask;
          array2[0].ItemIndex = i;
          array2[0].SubItemIndex = 0;
          array2[0].TextMaxLength = array.Length;
          array2[0].TextBuffer = (IntPtr)(intPtr2.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)));
          uint num2 = 0u;
          WriteProcessMemory(intPtr, intPtr2, Marshal.UnsafeAddrOfPinnedArrayElement(array2, 0), Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)), ref num2);
          SendMessage(a, 4171u, i, intPtr2.ToInt32());
          ReadProcessMemory(intPtr, (IntPtr)(intPtr2.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer))), Marshal.UnsafeAddrOfPinnedArrayElement(array, 0), array.Length, ref num2);
          string text = Encoding.Unicode.GetString(array, 0, (int)num2);
          char[] trimChars = new char[1];
          if (!(text.TrimEnd(trimChars) == icoName))
          {
            continue;
          }
          // The position overwrites the request struct at the start of the remote block. The
          // struct is rebuilt on every pass, so this is harmless.
          GetItemPosition(a, i, intPtr2);
          ReadProcessMemory(intPtr, intPtr2, Marshal.UnsafeAddrOfPinnedArrayElement(location, 0), Marshal.SizeOf(typeof(Point)), ref num2);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        VirtualFreeEx(intPtr, intPtr2, 0u, 32768u);
        CloseHandle(intPtr);
      }
      return location[0];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DesktopIcon()
    {
      // Copied into the Mask of every request.
      this.itemMask = 1;
    }
  }
}
