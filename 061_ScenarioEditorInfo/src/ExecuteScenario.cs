/*
 * Holds a site code and a scenario name, both as strings.
 */
namespace ScenarioEditorInfo
{
    public class ExecuteScenario
    {
        public string siteCode { get; set; }
        public string scenarioName { get; set; }
    }
}
