/*
 * Names a jump target by step and item number, each -1 until set, along with their display names.
 * Clone returns a shallow copy.
 */
using System;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// The GotoAction class
    /// </summary>
    public class GotoAction : ICloneable
    {
        public object Clone()
        {
            return (GotoAction)MemberwiseClone();
        }

        public int stepNum { get; set; } = -1;
        public int itemNum { get; set; } = -1;
        public string stepDisplayName = string.Empty;
        public string itemDisplayName = string.Empty;
    }
}
