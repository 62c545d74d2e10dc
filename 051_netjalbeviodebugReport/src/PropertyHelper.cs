/*
 * Wraps values so they can be shown as text. VariableDisplayProperty holds a variable name and
 * value with an optional array index. PropertyHelper reaches one property of any object by
 * reflection, so it can be read, written and shown as a string. ID_MAP is a string-to-int
 * dictionary whose second constructor seeds one pair.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace net.jalbevio.debugReport
{

    internal class ID_MAP : Dictionary<string, int>
    {
        public ID_MAP()
        {
        }

        public ID_MAP(string key, int value)
        {
            // The map is new here, so the key is never present yet, and the pair is always added
            // as its only entry.
            if (ContainsKey(key))
            {
                this[key] = value;
            }
            else
            {
                Add(key, value);
            }
        }
    }

    public class VariableDisplayProperty
    {
        private string variableName;
        private string variableValue;
        private int arrayIndex;

        public VariableDisplayProperty(string varName, string varValue, int index=-1)
        {
            this.variableName = varName;
            this.variableValue = varValue;
            this.arrayIndex = index;
        }

        public override string ToString()
        {
            object value = Value;
            return value != null ? value.ToString() : "";
        }

        public object Value
        {
            get
            {
                // Formatting with {0} turns a null value into an empty string, so this getter and
                // ToString never return null.
                return string.Format("{0}",this.variableValue);
            }
            set
            {
                // Only a string or null can be assigned; any other type fails the cast with
                // InvalidCastException.
                this.variableValue = (string)value; 
            }

        }

        public string Name
        {
            get
            {
                return variableName;
            }
        }
        public int VariableIndex
        {
            get
            {
                return arrayIndex;
            }
        }
    }

    /// <summary>
    /// PropertyHelper.
    /// Wrap Property by RTTI method
    /// </summary>
    public class PropertyHelper
    {
        private System.Object sourceObject;
        private System.Reflection.PropertyInfo propertyInfo;

        public PropertyHelper(object sourceObject, string propertyName)
        {
            this.sourceObject = sourceObject;
            // The property is looked up once by name among public properties, and every later read
            // and write goes through this PropertyInfo on the same source object.
            propertyInfo = sourceObject.GetType().GetProperty(propertyName);
        }

        /// <summary>
        /// Get or Set Property.
        /// </summary>
        public object Value
        {
            get
            {
                return propertyInfo.GetValue(sourceObject, null);
            }
            set
            {
                propertyInfo.SetValue(sourceObject, value, null);
            }

        }

        /// <summary>
        /// Get Property Type
        /// </summary>
        public Type ValueType
        {
            get
            {
                return propertyInfo.PropertyType;
            }
        }

        /// <summary>
        /// Get To String Override
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            object value = Value;
            // Types are compared exactly, so a type derived from RoundRectShape falls through to
            // its own ToString; a null value yields an empty string.
            if(value != null )
            {
                // if value is Color, get color Name
                if (value.GetType() == typeof(System.Drawing.Color))
                {
                    // A named colour gives its name, such as Red, and a colour built from ARGB
                    // values gives its ARGB digits in hex.
                    return ((System.Drawing.Color)value).Name;
                }
                else if (value.GetType() == typeof(Telerik.WinControls.RoundRectShape))
                {
                    // Shapes are shown by their corner radius only.
                    return ((Telerik.WinControls.RoundRectShape)value).Radius.ToString();
                }
                else
                {
                    return value.ToString();
                }
            }

            return "";
        }
    }
}
