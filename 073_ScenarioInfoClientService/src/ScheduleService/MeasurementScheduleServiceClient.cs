/*
 * Keeps one shared MeasurementScheduleService proxy, built lazily from a stored endpoint URI and
 * replaced when SetMeasurementScheduleService changes the host. If getClient runs before any host
 * is set, the proxy targets the default URI.
 */
namespace ScenarioInfoClientService.ScheduleService
{
    public class MeasurementScheduleServiceClient
    {
        // 싱글톤으로 서버 연결 보장
        private static MeasurementScheduleService client = null;
        private static string AppScenarioEditorServerUri = "http://scenario-mgr.example:8080/services/MeasurementScheduleService.MeasurementScheduleServiceHttpSoap11Endpoint/";

        public static void SetMeasurementScheduleService(string hostInfo)
        {
            client = null;
            // The built URI ends in "Endpoint/", so the constructor keeps it unchanged and leaves
            // hostInfo unset. That is why hostInfo is assigned separately afterwards.
            AppScenarioEditorServerUri = string.Format("{0}/services/MeasurementScheduleService.MeasurementScheduleServiceHttpSoap11Endpoint/", hostInfo);
            client = new MeasurementScheduleService(AppScenarioEditorServerUri);
            client.hostInfo = hostInfo;
        }
        public static MeasurementScheduleService getClient()
        {
            if (client == null)
            {
                client = new MeasurementScheduleService(AppScenarioEditorServerUri);
            }

            return client;
        }
    }
}
