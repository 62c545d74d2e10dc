/*
 * Defines two attributes for enum fields that each carry a string Value; the public constructors
 * reject null with NullReferenceException, while the private ones pass true to CustomEnumAttribute
 * and default Value to empty.
 */
using System;

namespace net.beltero.bsl.utils
{
	[AttributeUsageAttribute(AttributeTargets.Field)]
	public class FileNameValueAttribute : CustomEnumAttribute
	{
		public string Value { get; set; }

		// Creates a new FileNameValue instance.
		public FileNameValueAttribute(string textValue)
			: this()
		{
			if (textValue == null)
				throw new NullReferenceException("Null not allowed in textValue at TextValue attribute");

			Value = textValue;
		}

		// Constructor
		FileNameValueAttribute()
			: base(true)
		{
			// Reached only through the public constructor, which then overwrites Value.
			Value = string.Empty;
		}
	}

	[AttributeUsageAttribute(AttributeTargets.Field)]
	public class TextValueAttribute : CustomEnumAttribute
	{
		public string Value { get; set; }

		// Creates a new TextValue instance.
		public TextValueAttribute(string textValue) : this()
		{
			if (textValue == null)
				throw new NullReferenceException("Null not allowed in textValue at TextValue attribute");

			Value = textValue;
		}

		// Constructor
		TextValueAttribute()
			: base(true)
		{
			Value = string.Empty;
		}
	}
}
