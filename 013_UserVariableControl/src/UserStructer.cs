/*
 * Describes one user variable: a group and variable name, plus display text, an array flag, an
 * edit flag and an initial value. Constructors fill in the name pair, and optionally the array
 * flag and initial value. varFormattedText turns the pair into the {{Group.Variable}} placeholder
 * form. Instances can be copied, compared by the name pair, and converted to and from JSON with
 * Newtonsoft.Json; a conversion failure is logged and yields null.
 */
using System;
using net.beltero.bsl.utils;
using Newtonsoft.Json;

namespace UserVariableControl
{
    public class UserStructer : System.ICloneable
    {
        /// <summary>
        /// Group 이름
        /// </summary>
        public string GroupName { get; set; }     

        /// <summary>
        /// 변수 이름
        /// </summary>
        public string VariableName { get; set; }

        /// <summary>
        /// display text
        /// </summary>
        public string VariableText { get; set; }

        /// <summary>
        /// 배열 유무
        /// </summary>
        public bool IsArray { get; set; }

        /// <summary>
        /// 사용자의 편집 유무
        /// </summary>
        public bool IsNotEditable { get; set; }

        /// <summary>
        /// Initial Value
        /// </summary>
        public string InitialValue { get; set; }

        /// <summary>
        /// Placeholder text for the variable: GroupName "Global" and VariableName "year" give
        /// "{{Global.year}}". The result is "" only when both parts are null or empty, so GroupName
        /// null with VariableName "x" gives "{{.x}}".
        /// </summary>
        public string varFormattedText
        {
            get
            {
                if (string.IsNullOrEmpty(GroupName) && string.IsNullOrEmpty(VariableName))
                    return "";
                else
                    return "{{" + GroupName + "." + VariableName + "}}";

            }
        }

        /// <summary>
        /// Shallow copy of every property; all of them are strings or bools.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone() as UserStructer;
        }

        public UserStructer()
        {

        }

        /// <summary>
        /// Sets only the name pair; the flags stay false and the texts stay null.
        /// </summary>
        public UserStructer(string groupName, string varName)
        {
            GroupName = groupName;
            VariableName = varName;
        }

        public UserStructer(string groupName, string varName, bool isArray, string initialValue)
             : this(groupName, varName)
        {
            IsArray = isArray;
            InitialValue = initialValue;
        }

        /// <summary>
        /// Serializes every public property to one line of JSON. If serialization throws, the
        /// exception is logged and null is returned instead.
        /// </summary>
        public string toJson()
        {
            string result = null;

            string str = JsonConvert.SerializeObject(this);

            try
            {
                result = JsonConvert.SerializeObject(this, Formatting.None);
            }
            catch (Exception ex)
            {
                Logger.Error("UserStructure toJson Error => {0}", ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Builds a new instance from JSON text. If deserialization throws, the error and the input
        /// are logged and null is returned.
        /// </summary>
        private UserStructer fromJson(string json)
        {
            UserStructer result = null;

            try
            {
                result = JsonConvert.DeserializeObject<UserStructer>(json);
            }
            catch (Exception ex)
            {
                Logger.Error("UserStructure fromJson Error => {0} \r\n json =>  {1}", ex.ToString(), json);
            }

            return result;
        }

        /// <summary>
        /// Two variables are equal when GroupName and VariableName match. Display text, flags and
        /// initial value are ignored, and null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as UserStructer;
            return o != null && this.GroupName == o.GroupName &&
                this.VariableName == o.VariableName;
        }
    }
}
