/*
 * Names a function to call by index and display name. functionIndex starts at -1 and the name
 * starts empty until they are set, and Clone returns a shallow copy.
 */
using System;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// The CallFunction class
    /// </summary>
    public class CallFunction : ICloneable
    {
        public object Clone()
        {
            return (CallFunction)MemberwiseClone();
        }

        public int functionIndex { get; set; } = -1;

        public string functionDisplayName { get; set; } = string.Empty;
    }
}
