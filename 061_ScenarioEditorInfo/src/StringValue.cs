/*
 * Lets enum members carry display text through the StringValue attribute, and GetStringValue reads
 * that text back, falling back to the member name.
 */
using System;
using System.Reflection;

namespace ScenarioEditorInfo
{
    public static class StringEnum
    {
        public static string GetStringValue(this Enum value)
        {
            if (value == null)
                return null;

            string output = null;
            // value.ToString() must name a declared member. For example, a member marked
            // [StringValue("Go To")] yields "Go To", and an unmarked member yields its own name.
            StringValue[] attrs = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            if (attrs.Length > 0)
            {
                output = attrs[0].Value;
            }
            else
            {
                output = value.ToString();
            }

            return output;
        }
    }

    public class StringValue : System.Attribute
    {
        private string _value;

        public StringValue(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }

}
