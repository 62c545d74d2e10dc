/*
 * Holds scroll X, scroll Y and a line count, all typed as strings.
 */
namespace ScenarioEditorInfo
{
    public class MouseScroll
    {
        public string scrollX { get; set; }
        public string scrollY { get; set; }
        public string scrollLines { get; set; }
    }

}
