/*
 * Holds one plugin parameter's settings as public text fields and converts its numeric bound
 * fields to nullable doubles on request. Each getter follows the same steps: a null or empty field
 * gives null, meaning no bound is set, and any other text is parsed into a double. Callers read
 * and write the fields directly, and the getters keep no state of their own.
 */
using System;
using System.Collections.Generic;

namespace PlugInModule
{
    public class PluginCommon
    {
        public string constValue = "";
        public string defaultValue = "";
        public string help = "";
        /// <summary>
        /// These flags are held as the text "false" rather than as bool, so code that reads them
        /// must compare strings.
        /// </summary>
        public string isVisible = "false";
        public string name = "";
        public string nargs = "";
        public string notEqual = "";
        public string reqired = "false";
        public string title = "";
        /// <summary>
        /// choices and option_strings have no initializer, so they stay null until something
        /// assigns them.
        /// </summary>
        public List<object> choices;
        public string type = "";
        public string value = "";
        public string regMatch = "";
        public string version = "";
        public string displayName = "";
        public string greaterEq = "";
        public string lessEq = "";
        public string greater = "";
        public string less = "";
        public string minValue = "";
        public string maxValue = "";
        public string minValueNi = "";
        public string maxValueNi = "";
        public List<object> option_strings;
        /// <summary>
        /// decimalPlaces defaults to 0 when nothing sets it.
        /// </summary>
        public int decimalPlaces;

        // Int64型にすると、401563291 395215757など、下位3桁の小さい数値が変換後の値がおかしくなるので、doubleで対応する
        public Double? getGreaterEq()
        {
            // An empty string gives null rather than 0, so a caller can tell a missing bound from
            // a bound of zero.
            if(string.IsNullOrEmpty(this.greaterEq))
            {
                return null;
            }
            Double ret = 0;
            // TryParse's result is ignored. On failure it sets ret to 0, so text such as "abc"
            // returns 0, not null. Parsing uses the current culture's number format.
            Double.TryParse(this.greaterEq, out ret);
            return ret;
        }
        public Double? getLessEq()
        {
            if (string.IsNullOrEmpty(this.lessEq))
            {
                return null;
            }
            Double ret = 0;
            Double.TryParse(this.lessEq, out ret);
            return ret;
        }
        public Double? getGreater()
        {
            if (string.IsNullOrEmpty(this.greater))
            {
                return null;
            }
            Double ret = 0;
            Double.TryParse(this.greater, out ret);
            return ret;
        }
        public Double? getLess()
        {
            if (string.IsNullOrEmpty(this.less))
            {
                return null;
            }
            Double ret = 0;
            Double.TryParse(this.less, out ret);
            return ret;
        }
        public Double? getMinValue()
        {
            if (string.IsNullOrEmpty(this.minValue))
            {
                return null;
            }
            Double ret = 0;
            Double.TryParse(this.minValue, out ret);
            return ret;
        }
        public Double? getMaxValue()
        {
            if (string.IsNullOrEmpty(this.maxValue))
            {
                return null;
            }
            Double ret = 0;
            Double.TryParse(this.maxValue, out ret);
            return ret;
        }
        /// <summary>
        /// The same steps apply to the Ni bounds. Each getter differs only in the field it reads.
        /// </summary>
        public Double? getMinValueNi()
        {
            if (string.IsNullOrEmpty(this.minValueNi))
            {
                return null;
            }
            Double ret = 0;
            Double.TryParse(this.minValueNi, out ret);
            return ret;
        }
        public Double? getMaxValueNi()
        {
            if (string.IsNullOrEmpty(this.maxValueNi))
            {
                return null;
            }
            Double ret = 0;
            Double.TryParse(this.maxValueNi, out ret);
            return ret;
        }
    }
}
