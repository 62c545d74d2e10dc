/*
 * Holds the condition values for a text comparison, copies itself and serializes its public
 * properties to JSON with Json.NET.
 */
using System;
using Newtonsoft.Json;


namespace CompareText
{
    public class CompareText : ICloneable
    {
        public CompareTextValue[] compareTextValues { get; set; }

        public object Clone()
        {
            CompareText clone        = (CompareText)this.MemberwiseClone();
            if (compareTextValues != null)
                clone.compareTextValues = compareTextValues.Clone() as CompareTextValue[];
            return clone;
        }

        public string toJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
