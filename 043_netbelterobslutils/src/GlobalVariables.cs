/*
 * Process-wide static flags for offline mode and test runs, with the test scenario path defaulting
 * to "none".
 */
using winformsform = System.Windows.Forms.Form;

namespace net.beltero.bsl.utils
{
    public class GlobalVariables
    {
        public static bool bOfflineMode { get; set; }
        public static bool bStartTestRun = false;
        public static string TestRunScenarioPath = "none";
    }
}
