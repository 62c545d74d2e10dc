/*
 * Holds one boolean flag, false until set, and has no behavior.
 */
namespace ScenarioEditorInfo
{
    public class BlockUserInput
    {
        public bool bBlockUserInput { get; set; }
    }
}
