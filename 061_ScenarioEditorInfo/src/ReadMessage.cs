/*
 * Holds prefix and postfix strings, and Clone returns a shallow MemberwiseClone copy that shares
 * the same string references.
 */
using System;

namespace ScenarioEditorInfo
{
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
