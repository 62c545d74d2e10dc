/*
 * Holds file and group names, an action-type string and an array of UserStructer entries.
 */
namespace ScenarioEditorInfo
{
    public class CSV
    {
        public string fileName { get; set; }
        public string groupName { get; set; }
        public string actionType { get; set; } // Read Write Add

        public UserStructer[] userStructures { get; set; }
    }
}
