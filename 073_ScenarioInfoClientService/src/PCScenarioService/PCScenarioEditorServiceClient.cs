/*
 * Keeps one static PCScenarioEditorService proxy that is rebuilt whenever a new host is set and is
 * handed out by getClient.
 */
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;

namespace ScenarioInfoClientService.PCScenarioService
{
    public class PCScenarioEditorServiceClient
    {
        static string PCScenarioEditorServerUri;
        static PCScenarioEditorService client;

        public static void SetPCScenarioEditorService(string hostInfo)
        {
            client = null;
            // The host string is prefixed to the SOAP 1.1 endpoint path, so host "h" gives
            // "h/services/PCScenarioEditorService.PCScenarioEditorServiceHttpSoap11Endpoint/".
            PCScenarioEditorServerUri = string.Format("{0}/services/PCScenarioEditorService.PCScenarioEditorServiceHttpSoap11Endpoint/", hostInfo);
            client = new PCScenarioEditorService(PCScenarioEditorServerUri);
            client.hostInfo = hostInfo;
        }

        public static PCScenarioEditorService getClient()
        {
            if (client == null)
            {
                // This fallback uses the last stored URI, which is unset until
                // SetPCScenarioEditorService has run, and it leaves hostInfo unassigned.
                client = new PCScenarioEditorService(PCScenarioEditorServerUri);
            }

            return client;
        }
    }
}
