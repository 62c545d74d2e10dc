/*
 * Holds one delay string, and Clone returns a shallow MemberwiseClone copy.
 */
using System;

namespace ScenarioEditorInfo
{
    public class ReadImageText : ICloneable
    {
        public object Clone()
        {
            return (ReadImageText)MemberwiseClone();
        }

        public string delay { get; set; }
    }
}
