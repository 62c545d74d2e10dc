/*
 * Holds constants and the Win32 COPYDATASTRUCT layout for WM_COPYDATA messages that carry PAM
 * commands to the tray.
 */
using System;

namespace WebSiteMonitorTray
{
    // TrayIPC.cs

    public class WmCopyDataInTray
    {
        public const int BELTERO_EVENT = 0x82F0;
        public enum K_PamCommandType
        {
            RegistPAM = 0x182F0, // Regist PAM information.
            UnregistPAM = 0x182F1,
            DeletePAM = 0x182F2, // It is going to be uninstalled.
        };

        /// <summary>
        /// This has the same value as K_PamCommandType.RegistPAM.
        /// </summary>
        public const int PAM_CMD_EVENT = 0x182F0; // 99056
    }

    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        /// <summary>
        /// This is the byte count of the block at lpData.
        /// </summary>
        public int cbData;
        public IntPtr lpData;
    }

}
