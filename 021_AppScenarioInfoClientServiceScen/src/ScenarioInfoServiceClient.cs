/*
 * Keeps one shared AppScenarioEditorService proxy in static fields. SetAppScenarioEditorService
 * rebuilds it for a new host, and getClient returns it, creating it lazily from the last stored
 * address if none exists.
 */
namespace AppScenarioInfoClientService.ScenarioEditorService
{
    public class ScenarioInfoServiceClient
    {
        private static AppScenarioEditorService client;
        private static string AppScenarioEditorServerUri;

        public static void SetAppScenarioEditorService(string hostInfo)
        {
            client = null;
            AppScenarioEditorServerUri = string.Format("{0}/services/AppScenarioEditorService.AppScenarioEditorServiceHttpSoap11Endpoint/", hostInfo);
            client = new AppScenarioEditorService(AppScenarioEditorServerUri);

            client.hostInfo = hostInfo;
        }

        public static AppScenarioEditorService getClient()
        {
            // Until SetAppScenarioEditorService runs, the stored address is still null, so a proxy
            // built here receives a null address.
            if(client == null)
            {
                client = new AppScenarioEditorService(AppScenarioEditorServerUri);
            }
            return client;
        }
    }
}
