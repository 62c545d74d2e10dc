/*
 * Decides whether the window under the keyboard caret, or under the mouse when no caret is found,
 * is browser content driven by a running WebDriver process. IsWeb matches the window's class name
 * against a fixed list and, on a match, maps the owning process name to a driver executable name
 * and looks for live processes with it. CheckFocusInfo separately logs the foreground window's
 * title, class and process.
 */
using net.beltero.bsl.utils;
using net.beltero.WinApis;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace net.beltero.ServiceMeasure
{
   public class CheckProcess
   {
      /// <summary>
      /// Window class names counted as browser content, matched exactly and case-sensitively;
      /// filled once by the constructor.
      /// </summary>
      private List<string> browserClassNameList;

      public CheckProcess()
      {
         InitBrowserClassNameList();
      }

      private void InitBrowserClassNameList()
      {
         this.browserClassNameList = new List<string>();
         this.browserClassNameList.Add("Internet Explorer_Server");
         this.browserClassNameList.Add("Chrome_RenderWidgetHostHWND");
      }

      /// <summary>
      /// 시나리오 실행 중인 화면이 웹브라우저 인 경우, 셀레니움 촹능 사용 여부를 확인하는 메소드
      /// </summary>
      /// <returns></returns>
      public bool IsWeb()
      {
         IntPtr MouseInWindowHandle = GetCurrentHandleAtKeyPosition();

         int nRet;
         StringBuilder ClassName = new StringBuilder(256);

         //Get the window class name
         nRet = WinApiMethod.GetClassName(MouseInWindowHandle, ClassName, ClassName.Capacity);

         // A class outside the list, such as a plain dialog, ends the check as not web before any
         // process lookup.
         if (!browserClassNameList.Contains(ClassName.ToString()))
         {
            return false;
         }

         return IsSeleniumRun(WinApiMethod.GetProcessName(MouseInWindowHandle));
         
      }

      private IntPtr GetCurrentHandleAtKeyPosition()
      {
         KeyboardCursorPosition kcp = new KeyboardCursorPosition();
         Point point = kcp.EvaluateCaretPosition();
         // A caret point of (0,0) is taken as no caret, so the screen position of the mouse cursor
         // is used instead.
         if (point.X == 0 && point.Y == 0)
         {
            point = Cursor.Position;
         }
         return WinApiMethod.WindowFromPoint(point);
      }

      public static bool IsSeleniumRun(string procName)
      {
         Process[] process = GetSeleniumDriverProces(procName);
         if (process != null && process.Length > 0)
         {
            return true;
         }

         return false;
      }

      private static Process[] GetSeleniumDriverProces(string browserType)
      {
         var procName = "";
         switch (browserType)
         {
            case "iexplore": procName = "iedriverserver"; break;
            case "chrome": procName = "chromedriver"; break;
            case "msedge": procName = "msedgedriver"; break;
            // Unmapped process names return null, which IsSeleniumRun treats as no driver running.
            default: return null;
         }

         
         Process[] proc = Process.GetProcessesByName(procName);
         return proc;
      }

      public void CheckFocusInfo()
      {
         // Any failure while reading window details is only logged, so the caller never sees an
         // exception.
         try
         {
            IntPtr MouseInWindowHandle = WinApi.GetForegroundWindow();

            int nRet;
            StringBuilder ClassName = new StringBuilder(256);

            //Get the window class name
            nRet = WinApiMethod.GetClassName(MouseInWindowHandle, ClassName, ClassName.Capacity);

            Logger.Info("Current Focus Info : Title({0}) / Class Name({1}) / Process({2})", 
               WinApi.GetWindowText(MouseInWindowHandle), ClassName.ToString(), WinApiMethod.GetProcessName(MouseInWindowHandle));
         }
         catch(Exception e){ Logger.Info("CheckFocusInfo failed : {0}", e.Message); }
      }
   }
}
