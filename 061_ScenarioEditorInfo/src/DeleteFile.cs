/*
 * Holds one file path string and has no behavior.
 */
namespace ScenarioEditorInfo
{
    public class DeleteFile
    {
        public string filePath { get; set; }
    }
}
