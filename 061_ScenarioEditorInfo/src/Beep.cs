/*
 * Holds a sound name, an integer duration, next-action type and value strings, and a step number
 * that starts at -1.
 */
namespace ScenarioEditorInfo
{
    public class Beep
    {
        public string beepSound { get; set; }     // Defalut, Windows배경음, 별, 물음표, 느낌표
        public int duration { get; set; }
        public string nextActionType { get; set; }
        public string nextActionValue { get; set; }
        public int stepNum { get; set; } = -1;
    }
}
