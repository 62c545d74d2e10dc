/*
 * Pairs a result code with an action type and an integer value. stepNum and itemNum start at -1.
 */
namespace ScenarioEditorInfo
{
    public class PluginResultAction
    {
        public int resultCode { get; set; }
        public string actionType { get; set; }
        public int actionValue { get; set; }
        public int stepNum { get; set; } = -1;
        public int itemNum { get; set; } = -1;
    }
}
