/*
 * Declares the user32 and psapi functions used to inspect windows, and resolves a window handle to
 * the name of the process that owns it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
namespace net.beltero.ServiceMeasure
{
   public class WinApiMethod
   {
      /// <summary>
      /// Writes up to nMaxCount characters of the window's class name into lpClassName; callers
      /// pass a buffer of capacity 256.
      /// </summary>
      [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
      internal static extern int GetClassName(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpClassName, int nMaxCount);

      [DllImport("user32.dll")]
      public static extern IntPtr WindowFromPoint(Point point);

      [DllImport("user32.dll")]
      public static extern bool GetCaretPos(out Point lpPoint);

      [DllImport("user32.dll")]
      public static extern bool ClientToScreen(IntPtr hWnd, ref Point lpPoint);

      [DllImport("user32.dll", SetLastError = true)]
      public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

      [DllImport("psapi.dll")]
      public static extern uint GetModuleFileNameEx(IntPtr hProcess, IntPtr hModule, [Out] StringBuilder lpBaseName, [In] [MarshalAs(UnmanagedType.U4)] int nSize);

      /// <summary>
      /// Window hande를 기준으로 프로세스 명을 가져오는 메소드
      /// </summary>
      /// <param name="handle"></param>
      /// <returns></returns>
      public static unsafe string GetProcessName(IntPtr handle)
      {
         string fullPath = string.Empty;
         uint processID = 0;
         // The returned thread id is ignored; only the process id written to processID is used.
         GetWindowThreadProcessId(handle, out processID);
         int capacity = 1024;
         StringBuilder lpBaseName = new StringBuilder(capacity);
         GetModuleFileNameEx(new IntPtr(processID), new IntPtr(0u), lpBaseName, lpBaseName.Capacity);

         // ProcessName has no path or extension, e.g. chrome, the form CheckProcess maps to a
         // driver name; it throws if no process with that id is running.
         return System.Diagnostics.Process.GetProcessById(((int)processID)).ProcessName;
      }
   }
}
