/*
 * Sends an error report in two steps, uploading the application's log file and then posting the
 * user's data with a registry path list, and merges both outcomes into one status string. The
 * async method runs the same work on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using com.jalbevio.rpa.utils.reporting;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditorUtils;

namespace SubModuleAdapter
{
    public class ErrorReportUtil : ErrorReporing
    {
        public static string sendErrorReporting(string userName, string logData, string misc)
        {
            List<string> registryPaths = new List<string>();
            registryPaths.Add("Software\\BeldeTix\\BeldeTix\\1.0.0.0");
            // Stays empty unless a step fails, so empty means both steps returned "OK".
            string result = String.Empty;
            string returnString = sendErrorReportingFile(Options.errorReportHost, Options.userId, "StuLog", UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER + "\\" + System.Windows.Forms.Application.ProductName + ".exe.log");
            // A non-"OK" status is kept with a trailing newline, and the second step still runs.
            if (returnString != HttpStatusCode.OK.ToString())
            {
                result = returnString + Environment.NewLine;
            }
            returnString = sendErrorReporting(Options.errorReportHost, userName, logData, misc, registryPaths);
            if (returnString != HttpStatusCode.OK.ToString())
            {
                result += returnString + Environment.NewLine;
            }
            // If only the upload returns message M, the caller gets M plus a newline.
            if (String.IsNullOrEmpty(result))
            {
                return HttpStatusCode.OK.ToString();
            }
            return result;
        }

        public static async Task<String> sendErrorReportingAsync(string userName, string logData, string misc)
        {
            // Task.Run keeps both blocking sends off the caller's thread.
            String result = await Task.Run(() => { return sendErrorReporting(userName, logData, misc); });
            return result;
        }

    }
}
