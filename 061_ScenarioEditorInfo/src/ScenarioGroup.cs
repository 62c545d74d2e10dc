/*
 * Holds a group id and a name as public string fields.
 */
namespace ScenarioEditorInfo
{
    public class ScenarioGroup
    {
        public string id;
        public string name;
    }
}
