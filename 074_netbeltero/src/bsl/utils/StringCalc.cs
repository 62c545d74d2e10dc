/*
 * Does arithmetic on numbers held as strings: each operand is parsed to double, null or empty
 * counting as 0, and the result is formatted back to text.
 */
using System;

namespace net.beltero.bsl.utils
{
	public class StringCalc
	{
		public static string sumData(string src1, string src2)
		{
			double val1 = fixedConvert(src1);
			double val2 = fixedConvert(src2);

			return String.Format("{0}", val1 + val2);
		}

		public static string subData(string src1, string src2)
		{
			double val1 = fixedConvert(src1);
			double val2 = fixedConvert(src2);

			return String.Format("{0}", val1 - val2);
		}

		public static string divideData(string src1, string src2)
		{
			double val1 = fixedConvert(src1);
			double val2 = fixedConvert(src2);

			// A zero divisor follows double rules and yields Infinity or NaN text instead of
			// throwing.
			return String.Format("{0}", val1 / val2);
		}

		public static string multiplyData(string src1, string src2)
		{
			double val1 = fixedConvert(src1);
			double val2 = fixedConvert(src2);

			return String.Format("{0}", val1 * val2);
		}

		public static string fixedNumberSize(string src1, int number, int point)
		{
            string[] array = src1.Split('.');

			// Left-pads the integer part with zeros up to number digits but never shortens it;
			// ("3.5", 3, 2) gives "003.50" and ("12.3456", 1, 2) gives "12.34".
			for (int count = array[0].Length; number > count; ++count)
				array[0] = "0" + array[0];

			// if str have PointValue
			if (array.Length > 1)
			{
				// 소수점 Size Fixed
				for (int count = array[1].Length; point > count; ++count)
					array[1] = array[1] + "0";
				// Pads, then cuts the fraction to exactly point digits, truncating without
				// rounding.
				array[1] = array[1].Substring(0, point);

				// ruturn FloatingPoint
				return array[0] + "." + array[1];
			}
            else
			{
				return array[0];
			}
		}

		public static double fixedConvert(string src1)
		{
			if (String.IsNullOrEmpty(src1))
				return 0.0;
			// Parses with the current culture and throws on non-numeric text.
			return double.Parse(src1);
		}
	}
}
