using System;
using net.beltero.bsl.utils;

namespace Ocr.Tesseract4
{
    /// <summary>
    /// Define a text value to an Enum value
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TextValueAttribute : CustomEnumAttribute
    {
        /// <summary>
        /// Gets and sets the text value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Constructor to taking a string value.
        /// </summary>
        /// <param name="textValue"></param>
        public TextValueAttribute(string textValue) : this()
        {
            // Null is rejected when the attribute is built, so Value is never null after the
            // public constructor runs.
            if (textValue == null)
                throw new NullReferenceException("Null not allowed in textValue at TextValue attribute");
            this.Value = textValue;
        }

        /// <summary>
        /// Hide parameterless constructor. 
        /// </summary>
        private TextValueAttribute() : base(true)
        {
            // Value starts as empty, and the public constructor replaces it.
            Value = string.Empty;
        }
    }
}
