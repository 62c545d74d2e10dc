/*
 * Identifies a scenario to run by siteCode and scenarioName, both strings. Clone returns a shallow
 * copy, which fully separates the two objects since neither member is mutable.
 */
using System;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// The ExecuteScenario class
    /// </summary>
    public class ExecuteScenario : ICloneable
    {
        public object Clone()
        {
            return (ExecuteScenario)MemberwiseClone();
        }

        public string siteCode { get; set; }

        public string scenarioName { get; set; }
    }
}
