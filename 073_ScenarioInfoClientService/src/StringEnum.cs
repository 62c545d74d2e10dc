/*
 * Lets an enum member carry a display string and a help link through attributes, read back by
 * reflection. GetStringValue, an extension method, looks up the field named by the value and
 * returns its StringValue text, falling back to the member name, so an undecorated High gives
 * "High". GetHelpLink falls back to an empty string instead. Both return null for a null value.
 * The two attribute classes only store the string given to their constructors.
 */
using System;

namespace ScenarioInfoClientService
{
    public static class StringEnum
    {
        public static string GetStringValue(this Enum value)
        {
            if (value == null)
                return null;

            string output = null;
            StringValue[] stringValues = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            if (stringValues.Length > 0)
            {
                output = stringValues[0].Value;
            }
            else
            {
                output = value.ToString();
            }

            return output;
        }

        public static string GetHelpLink(Enum value)
        {
            if (value == null)
                return null;

            string output = null;
            HelpLink[] helpLinks = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(HelpLink), false) as HelpLink[];
            if (helpLinks.Length > 0)
            {
                output = helpLinks[0].Value;
            }
            else
            {
                output = string.Empty;
            }

            return output;
        }
    }

    public class StringValue : Attribute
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

    public class HelpLink : Attribute
    {

        private string _value;

        public HelpLink(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }

}
