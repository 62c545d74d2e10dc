/*
 * Holds one delay value, typed as a string rather than a number.
 */
namespace ScenarioEditorInfo
{
    public class Delay
    {
        public string delay { get; set; }
    }
}
