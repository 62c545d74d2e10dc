/*
 * Describes a branch on a UserStructer variable. cases maps strings to ResultHandler targets, and
 * noCase holds one more ResultHandler kept apart from the keyed ones. InvalidVariable is a flag
 * that is left out of JSON but copied by Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UserVariableControl;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// The CaseAction class
    /// </summary>
    public class CaseAction : ICloneable
    {
        public object Clone()
        {
            CaseAction clone = (CaseAction)MemberwiseClone();
            if (variable != null)
            {
                clone.variable = (UserStructer)variable.Clone();
            }
            if (noCase != null)
            {
                clone.noCase = (ResultHandler)noCase.Clone();
            }
            if (cases != null)
            {
                // ToDictionary builds a new dictionary with the same keys and a cloned
                // ResultHandler for each value. Each value must be non-null, because Clone is
                // called on every entry.
                clone.cases = cases.ToDictionary(entry => entry.Key, entry => (ResultHandler)entry.Value.Clone());
            }
            return clone;
        }

        public UserStructer variable { get; set; }

        public ResultHandler noCase { get; set; }

        public Dictionary<string, ResultHandler> cases { get; set; }

        [JsonIgnore]
        public bool InvalidVariable { get; set; }
    }
}
