/*
 * Keeps a prefix and a postfix string for a read-message operation. Clone returns a shallow copy,
 * which is enough because both members are strings.
 */
using System;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// ReadMessage class
    /// </summary>
    public class ReadMessage : ICloneable
    {
        public object Clone()
        {
            return (ReadMessage)MemberwiseClone();
        }

        public string prefix { get; set; }

        public string postfix { get; set; }
    }
}
