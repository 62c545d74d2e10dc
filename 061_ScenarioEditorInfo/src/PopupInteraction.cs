namespace ScenarioEditorInfo
{
    public class PopupInteraction
    {
        public string title { get; set; }
        
        public string firstButtonAction { get; set; }  // Next, Stop, Restart, Go, Jump, Goto
        public string firstButtonTitle { get; set; }

        public string secondButtonAction { get; set; }  // Next, Stop, Restart, Go, Jump, Goto
        public string secondButtonTitle { get; set; }
        public string secondButtonActionValue { get; set; }
        /// <summary>
        /// Only the second and third buttons carry an action value and a step number; the first has
        /// only an action and a title.
        /// </summary>
        public int secondButtonStepNum { get; set; } = -1;

        public string thirdButtonAction { get; set; }  // Next, Stop, Restart, Go, Jump, Goto
        public string thirdButtonTitle { get; set; }
        public string thirdButtonActionValue { get; set; }
        public int thirdButtonStepNum { get; set; } = -1;

        /// <summary>
        /// Timeout kept as text; no number check is made here.
        /// </summary>
        public string timeoutSec { get; set; }
        public string timeoutAction { get; set; }
    }
}
