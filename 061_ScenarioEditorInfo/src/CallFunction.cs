/*
 * Holds one public integer field, functionIndex, which starts at zero.
 */
namespace ScenarioEditorInfo
{
    public class CallFunction
    {
        public int functionIndex = 0;
    }
}
