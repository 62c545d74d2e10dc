/*
 * Maps enum members to display text: members tagged with a StringValue attribute yield that
 * attribute's text via reflection in StringEnum.GetStringValue, and untagged members yield their
 * own name.
 */
using System;

namespace WebSiteMonitorTray
{
    public class StringEnum
    {
        public static string GetStringValue(Enum value)
        {
            if (value == null)
            {
                return null;
            }

            string output = null;

            StringValue[] attrs =
               value.GetType().GetField(value.ToString()).
               GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            if (attrs.Length > 0)
            {
                output = attrs[0].Value;
            }
            else
            {
                // With no tag the member name is used, so an untagged member Foo gives "Foo".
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
