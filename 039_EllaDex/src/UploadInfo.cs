/*
 * Holds what ReadUploadInfo parses from a folder's info file and path for both uploads.
 */
namespace EllaDex
{
    public class UploadInfo
    {
        public string ServerInfo { get; set; }
        public string PamKeyInfo { get; set; }
        public string TaskReportID { get; set; }
        public string ScenarioID { get; set; }
        public string DateString { get; set; }
    }
}
