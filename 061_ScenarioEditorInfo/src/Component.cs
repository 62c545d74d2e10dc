/*
 * Holds a single URL string and has no behavior.
 */
namespace ScenarioEditorInfo
{
    public class Component
    {
        public string URL { get; set; }
    }
}
