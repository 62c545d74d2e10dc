/*
 * Holds an action type, an item index string, and stepNum starting at -1.
 */
namespace ScenarioEditorInfo
{
    public class ResultHandler
    {
        public string actionType { get; set; }
        public string itemIndex { get; set; }
        public int stepNum { get; set; } = -1;

    }
}
