/*
 * Keeps the delay setting, as a string, for an image-text reading operation. Clone returns a
 * shallow copy.
 */
using System;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// ReadImageText class
    /// </summary>
    public class ReadImageText : ICloneable
    {
        public object Clone()
        {
            return (ReadImageText)MemberwiseClone();
        }

        public string delay { get; set; }
    }
}
