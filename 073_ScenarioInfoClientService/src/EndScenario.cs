/*
 * Carries one searchText string for an end-scenario operation. Clone returns a shallow copy, which
 * is complete because the only member is a string.
 */
using System;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// EndScenario class
    /// </summary>
    public class EndScenario : ICloneable
    {
        public object Clone()
        {
            return (EndScenario)MemberwiseClone();
        }

        public string searchText { get; set; }
    }
}
