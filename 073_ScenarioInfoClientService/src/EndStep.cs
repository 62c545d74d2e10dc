/*
 * Carries one option string for an end-step operation. Clone returns a shallow copy, which is
 * enough because strings are immutable.
 */
using System;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// EndStep class
    /// </summary>
    public class EndStep : ICloneable
    {
        public object Clone()
        {
            return (EndStep)MemberwiseClone();
        }

        public string option { get; set; }
    }
}
