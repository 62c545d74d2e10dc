/*
 * Checks whether ppm can run by sending "get version" through PlugInModule.PluginVenvConsole, and
 * counts any non-blank output as success. The isExistAlabsPpm flag can then override that result,
 * and the final outcome goes to checkFinished subscribers along with the dialog row.
 */
using net.beltero.bsl.utils;
using System;

namespace BeldeTix
{
    public class RunCheckPpm
    {
        private Boolean bResult;
        public String reason;

        public delegate void CheckFinished(ServerConnectionCheckDialogRow row, Boolean result, String reason);
        public event CheckFinished checkFinished;

        public RunCheckPpm()
        {
        }

        public void startCheck(ServerConnectionCheckDialogRow row)
        {
            try
            {
                string errMsg = string.Empty;
                string commandStr = "get version";
                // errMsg receives whatever the call writes to its out parameter and is only
                // logged.
                string stdOut = PlugInModule.PluginVenvConsole.executePythonCommand(commandStr, out errMsg, false);
                // Null, empty or whitespace-only output counts as failure, even when errMsg is
                // empty.
                if (string.IsNullOrWhiteSpace(stdOut))
                {
                    Logger.Info("failed run ppm. stdOut is blank. errMsg => {0}", errMsg);

                    reason = string.Format("The ppm is not available.");
                    bResult = false;
                }
                else
                {
                    Logger.Info("check ppm stdOut => {0}", stdOut);
                    Logger.Info("check ppm errMsg => {0}", errMsg);

                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                bResult = false;
                Logger.Info("Error when check ppm => {0}", ex.ToString());

                reason = string.Format("The plugin is not available.");
            }

            // This runs whatever the command returned, so a successful "get version" is still
            // reported as false with the plugin message when this flag is false.
            if(!PlugInModule.PluginVenvConsole.isExistAlabsPpm)
            {
                bResult = false;

                reason = string.Format("The plugin is not available.");
            }

            // Passes the final result once per call, after the flag override above.
            if (checkFinished != null)
            {
                checkFinished(row, bResult, reason);
            }
        }
    }
}
