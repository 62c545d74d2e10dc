/*
 * Holds target step and item numbers as properties and their display names as public fields. Both
 * numbers start at 0.
 */
namespace ScenarioEditorInfo
{
    public class GotoAction
    {
        public int stepNum { get; set; }
        public int itemNum { get; set; }

        public string stepDisplayName;
        public string itemDisplayName;
    }
}
