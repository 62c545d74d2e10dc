/*
 * Holds the settings of a browser script step: the script text, flags for ignoring script errors,
 * saving the result and removing quotes from it, and an optional UserStructer.
 */
using System;
using ScenarioInfoClientService;
using UserVariableControl;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// The browser script operation.
    /// </summary>
    public class BrowserScript : ICloneable
    {
        public object Clone()
        {
            // MemberwiseClone leaves both objects sharing one UserStructer, so a non-null
            // userStructure is replaced by the object its own Clone returns. A null one stays null
            // in the copy.
            BrowserScript clone = (BrowserScript)MemberwiseClone();
            if (userStructure != null)
            {
                clone.userStructure = (UserStructer)userStructure.Clone();
            }
            return clone;
        }

        public string script { get; set; }

        public bool ignoreScriptError { get; set; }

        public bool saveScriptResult { get; set; }

        public UserStructer userStructure { get; set; }

        public bool removeQuotesFromResult { get; set; }
    }
}
