/*
 * Reports whether a window's IME is in native input mode by asking the window's default IME window
 * for its conversion mode.
 */
using System;
using System.Runtime.InteropServices;

namespace net.beltero.pc.scenarioeditorUtils
{
    public class ImmCheck
    {
        const UInt16 IMN_SETCONVERSIONMODE = 0x0006;
        const UInt32 IME_CMODE_NATIVE = 0x0001;
        const UInt32 WM_IME_CONTROL = 0x0283;
        const UInt32 IMC_GETCONVERSIONMODE = 0x0001;


        [DllImport("Imm32.dll", CharSet = CharSet.Auto)]
        extern static IntPtr ImmGetDefaultIMEWnd(IntPtr hwnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        extern static UInt32 SendMessage(IntPtr hwnd, UInt32 Msg, UInt32 wParam, UInt32 lParam);

        public static bool IsCurrnetImeModeKor(IntPtr targetHwnd){

            IntPtr imeWnd = ImmGetDefaultIMEWnd(targetHwnd);
            UInt32 Conversion = SendMessage(imeWnd, WM_IME_CONTROL, IMC_GETCONVERSIONMODE, 0);

            // Only the native bit is tested, so any IME in native mode returns true, whatever its
            // language.
            if ((Conversion & IME_CMODE_NATIVE) == IME_CMODE_NATIVE)
            {
                return  true;
            }
            return false;
        }
    }
}
