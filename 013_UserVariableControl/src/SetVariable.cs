/*
 * Plain settings object describing how a variable gets its value, copyable through Clone.
 */
using System;

namespace UserVariableControl
{
    public class SetVariable : ICloneable
    {
        public object Clone()
        {
            // Shallow copy; with only string and bool members, changing the copy leaves the source
            // untouched.
            return this.MemberwiseClone();
        }
        public SetVariable()
        {
            // New instances default the source type to the name of SetVariableType.Text.
            this.valueFromType = SetVariableType.Text.ToString();
        }
        public String valueFromType { get; set; }
        public String textValue { get; set; }
        public bool removeLastLineFeed { get; set; }
        public String GroupName { get; set; }
        public String VariableName { get; set; }
        public String VariableText { get; set; }
        public Boolean IsArray { get; set; }
    }
}
