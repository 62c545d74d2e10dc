using System;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Marks an enum whose fields carry text attributes (TextValue, FileNameValue); base of those attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    public class CustomEnumAttribute : Attribute
    {
        public bool IsCustomEnum { get; private set; }

        public CustomEnumAttribute(bool isCustomEnum)
        {
            IsCustomEnum = isCustomEnum;
        }
    }

    public static class CustomEnumExtensions
    {
        /// <summary>
        /// The [TextValue] text of an enum field; the field's name when it has none.
        /// </summary>
        public static string TextValue(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attrs = field == null ? null : (TextValueAttribute[])field.GetCustomAttributes(typeof(TextValueAttribute), false);
            return attrs != null && attrs.Length > 0 ? attrs[0].Value : value.ToString();
        }
    }
}
