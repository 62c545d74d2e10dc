/*
 * Maps string keys to ResultHandler entries, with a separate noCase handler and one UserStructer
 * beside them.
 */
using System.Collections.Generic;

namespace ScenarioEditorInfo
{
    public class CaseAction
    {
        public UserStructer variable { get; set; }
        public ResultHandler noCase { get; set; }
        public Dictionary<string, ResultHandler> cases { get; set; }
    }
}
