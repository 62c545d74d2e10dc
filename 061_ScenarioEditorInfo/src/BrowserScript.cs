/*
 * Holds a script string, three boolean switches for errors, saving and quote removal, and one
 * UserStructer.
 */
namespace ScenarioEditorInfo{
    public class BrowserScript
    {
        public string script { get; set; }
        public bool ignoreScriptError { get; set; }
        public bool saveScriptResult { get; set; }
        public UserStructer userStructure { get; set; }
        public bool removeQuotesFromResult { get; set; }
    }
}
