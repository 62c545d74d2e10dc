using System;
using System.Linq;
using net.beltero.bsl.utils;

namespace Ocr.Tesseract4
{
    /// <summary>
    /// The MD5 checksum(s) of an enum field's trained data file(s), uppercase hex, comma-separated like FileNameValue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class MD5ValueAttribute : CustomEnumAttribute
    {
        public string Value { get; set; }

        public MD5ValueAttribute(string md5Value) : base(true)
        {
            Value = md5Value;
        }
    }

    /// <summary>
    /// Reads the text attributes of LangCode fields ([FileNameValue], [MD5Value], [TextValue]).
    /// </summary>
    public static class CustomEnumUtility
    {
        public static string FileNameValue(Enum value) => Attribute<FileNameValueAttribute>(value)?.Value ?? string.Empty;

        public static string MD5Value(Enum value) => Attribute<MD5ValueAttribute>(value)?.Value ?? string.Empty;

        /// <summary>The [TextValue] text of an enum field; the field's name when it has none.</summary>
        public static string TextValue(this Enum value) => Attribute<TextValueAttribute>(value)?.Value ?? value.ToString();

        private static T Attribute<T>(Enum value) where T : Attribute =>
            value.GetType().GetField(value.ToString())?.GetCustomAttributes(typeof(T), false).Cast<T>().FirstOrDefault();
    }
}
