/*
 * Reads the names and positions of desktop icons from a list view that another process owns. Both
 * lookups walk the same window chain to that list view, open its process and reserve one memory
 * block there. For each item they copy a request struct into that block, send the list view a
 * message pointing at it, and read the reply text back from just past the struct. The block and
 * the process handle are released in a finally, so each call stands alone.
 */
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
    /// Copied byte for byte into the other process, so the field order and sizes set the layout the
    /// list view reads. Reordering or adding fields moves where it looks for the text pointer and
    /// length.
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

    /// <summary>
    /// Shared by both lookups as every request's Mask value. After construction, no code path
    /// changes it.
    /// </summary>
    private int itemMask;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetItemCount(IntPtr listView)
    {
      // The reply is taken as the item count and bounds both lookup loops. A reply of 0 means no
      // requests are sent, and GetIcoName returns an empty array.
      return DesktopIcon.SendMessage(listView, 4100u, 0, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool GetItemPosition(IntPtr listView, int index, IntPtr position)
    {
      // A nonzero reply counts as success. The point is written at the address in position,
      // inside the other process.
      return !(DesktopIcon.SendMessage(listView, 4112u, index, position.ToInt32()) == 0);
    }

    [DllImport("user32.DLL", EntryPoint = "SendMessage")]
    private static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

    [DllImport("user32.DLL", EntryPoint = "FindWindow")]
    private static extern IntPtr FindWindow(string className, string windowName);
    [DllImport("user32.DLL", EntryPoint = "FindWindowEx")]
    private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);
    [DllImport("user32.DLL", EntryPoint = "GetWindowThreadProcessId")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetSysVer()
    {
      // Returns the dotted major.minor.build.revision form and has no part in the desktop lookups.
      return Environment.OSVersion.Version.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string[] GetIcoName()
    {
      // Each FindWindowEx takes the previous handle as its parent, so these three lookups must run
      // in this order to reach the list view two levels below the top window.
      IntPtr listView = DesktopIcon.FindWindow("Progman", null);
      listView = DesktopIcon.FindWindowEx(listView, IntPtr.Zero, "SHELLDLL_DefView", null);
      listView = DesktopIcon.FindWindowEx(listView, IntPtr.Zero, "SysListView32", null);
      int count = GetItemCount(listView);
      uint processId;
      DesktopIcon.GetWindowThreadProcessId(listView, out processId);
      IntPtr process = DesktopIcon.OpenProcess(56u, false, processId);
      // One block in the other process holds the request struct at its start and the text buffer
      // right after it. On 32-bit that is 28 + 256 = 284 bytes, well within 4096.
      IntPtr remoteBuffer = DesktopIcon.VirtualAllocEx(process, IntPtr.Zero, 4096u, 12288u, 4u);
      string[] names = new string[count];
      try
      {
        for (int i = 0; i < count; i++)
        {
          byte[] textBytes = new byte[256];
          DesktopIcon.ListViewItemBuffer[] request = new DesktopIcon.ListViewItemBuffer[1];
          request[0].Mask = this.itemMask;
          request[0].ItemIndex = i;
          request[0].SubItemIndex = 0;
          request[0].TextMaxLength = textBytes.Length;
          // The text pointer must be an address in the other process, because the list view writes
          // there. It points just past the struct inside the same remote block.
          request[0].TextBuffer = (IntPtr)(remoteBuffer.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)));
          uint bytesRead = 0u;
          WriteProcessMemory(process, remoteBuffer, Marshal.UnsafeAddrOfPinnedArrayElement(request, 0), Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)), ref bytesRead);
          // This message is sent only after the struct has been written, and the text is read back
          // only after the message.
          SendMessage(listView, 4171u, i, remoteBuffer.ToInt32());
          ReadProcessMemory(process, (IntPtr)(remoteBuffer.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer))), Marshal.UnsafeAddrOfPinnedArrayElement(textBytes, 0), textBytes.Length, ref bytesRead);
          // bytesRead is the byte count actually read. The bytes are decoded as UTF-16, so 256
          // bytes give at most 128 characters.
          string text = Encoding.Unicode.GetString(textBytes, 0, (int)bytesRead);
          // new char[1] holds a single '\0', so TrimEnd strips the zero padding of the fixed
          // buffer. A 4-character name gives 8 text bytes and 248 zero bytes, which is 124 NULs
          // removed.
          char[] trimChars = new char[1];
          names[i] = text.TrimEnd(trimChars);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        // Runs on success and on exceptions alike, so the remote block and the process handle are
        // released whatever happens in the loop.
        VirtualFreeEx(process, remoteBuffer, 0u, 32768u);
        CloseHandle(process);
      }
      return names;
    }

    [DllImport("kernel32.dll", EntryPoint = "OpenProcess")]
    private static extern IntPtr OpenProcess(uint access, bool inheritHandle, uint processId);
    [DllImport("kernel32.dll", EntryPoint = "VirtualAllocEx")]
    private static extern IntPtr VirtualAllocEx(IntPtr process, IntPtr address, uint size, uint allocationType, uint protect);
    [DllImport("kernel32.dll", EntryPoint = "VirtualFreeEx")]
    private static extern bool VirtualFreeEx(IntPtr process, IntPtr address, uint size, uint freeType);
    [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
    private static extern bool CloseHandle(IntPtr handle);
    [DllImport("kernel32.dll", EntryPoint = "WriteProcessMemory")]
    private static extern bool WriteProcessMemory(IntPtr process, IntPtr address, IntPtr buffer, int size, ref uint bytesWritten);
    [DllImport("kernel32.dll", EntryPoint = "ReadProcessMemory")]
    private static extern bool ReadProcessMemory(IntPtr process, IntPtr address, IntPtr buffer, int size, ref uint bytesRead);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Point GetIcoPoint(string icoName)
    {
      IntPtr listView = DesktopIcon.FindWindow("Progman", null);
      listView = DesktopIcon.FindWindowEx(listView, IntPtr.Zero, "SHELLDLL_DefView", null);
      listView = DesktopIcon.FindWindowEx(listView, IntPtr.Zero, "SysListView32", null);
      int count = GetItemCount(listView);
      uint processId;
      DesktopIcon.GetWindowThreadProcessId(listView, out processId);
      IntPtr process = DesktopIcon.OpenProcess(56u, false, processId);
      IntPtr remoteBuffer = DesktopIcon.VirtualAllocEx(process, IntPtr.Zero, 4096u, 12288u, 4u);
      // Starts as (0, 0), and that value is returned if no item's text matches icoName.
      Point[] location = new Point[1];
      try
      {
        for (int i = 0; i < count; i++)
        {
          byte[] textBytes = new byte[256];
          DesktopIcon.ListViewItemBuffer[] request = new DesktopIcon.ListViewItemBuffer[1];
          request[0].Mask = this.itemMask;
          request[0].ItemIndex = i;
          request[0].SubItemIndex = 0;
          request[0].TextMaxLength = textBytes.Length;
          request[0].TextBuffer = (IntPtr)(remoteBuffer.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)));
          uint bytesRead = 0u;
          WriteProcessMemory(process, remoteBuffer, Marshal.UnsafeAddrOfPinnedArrayElement(request, 0), Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer)), ref bytesRead);
          SendMessage(listView, 4171u, i, remoteBuffer.ToInt32());
          ReadProcessMemory(process, (IntPtr)(remoteBuffer.ToInt32() + Marshal.SizeOf(typeof(DesktopIcon.ListViewItemBuffer))), Marshal.UnsafeAddrOfPinnedArrayElement(textBytes, 0), textBytes.Length, ref bytesRead);
          string text = Encoding.Unicode.GetString(textBytes, 0, (int)bytesRead);
          char[] trimChars = new char[1];
          // Every item is compared and the loop never breaks. When several icons share the name,
          // the position of the last match is the one returned.
          if (!(text.TrimEnd(trimChars) == icoName))
          {
            continue;
          }
          // The position is written at the start of the remote block, over the request struct.
          // Each iteration writes a fresh struct before its send, so later items are unaffected.
          GetItemPosition(listView, i, remoteBuffer);
          // Copies sizeof(Point), two ints, straight into location[0]. This relies on Point's X
          // then Y layout matching the reply.
          ReadProcessMemory(process, remoteBuffer, Marshal.UnsafeAddrOfPinnedArrayElement(location, 0), Marshal.SizeOf(typeof(Point)), ref bytesRead);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        VirtualFreeEx(process, remoteBuffer, 0u, 32768u);
        CloseHandle(process);
      }
      return location[0];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DesktopIcon()
    {
      this.itemMask = 1;
    }
  }
}
