/*
 * Describes one operation icon with its identity, grouping, image, display text, selection flags
 * and default order, and can make a copy of itself.
 */
using System;


namespace Specification.Structure
{
    public class OperationIcon : ICloneable
    {
        public string id { get; set; }
        public string groupName { get; set; }
        public string serverType { get; set; }
        public string pluginGroup { get; set; }
        public string name { get; set; }
        public string displayName { get; set; }
        public string base64img { get; set; }
        public bool isClicked { get; set; }
        public bool isChecked { get; set; }
        public bool isDefault { get; set; }
        public int defaultOrder { get; set; }
        public string description { get; set; }
        public string[] keywords = null;

        public object Clone()
        {
            // MemberwiseClone is shallow, so the clone shares the same keywords array and changing
            // that array's elements affects both copies.
            return this.MemberwiseClone();
        }
    }
}
