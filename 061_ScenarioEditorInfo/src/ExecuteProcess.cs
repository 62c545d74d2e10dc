/*
 * Holds one executable path string and has no behavior.
 */
namespace ScenarioEditorInfo
{
    public class ExecuteProcess
    {
        public string executeFilePath { get; set; }
    }
}
