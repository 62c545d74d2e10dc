/*
 * Holds one option string and has no behavior.
 */
namespace ScenarioEditorInfo
{
    public class EndStep
    {
        public string option { get; set; }
    }
}
