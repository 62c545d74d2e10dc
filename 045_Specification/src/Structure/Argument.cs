/*
 * Describes one command argument: its name, type, defaults, choices, help text, visibility and
 * validation state, with the property names used directly as JSON keys.
 */
using Newtonsoft.Json;


namespace Specification.Structure
{
    public class Argument
    {
        /// <summary>
        /// Enum names are case-sensitive, so variable and Variable are separate members.
        /// </summary>
        public enum TypeType
        {
            str,
            variable,
            dynamicchoices,
            mouse,
            image,
            Text,
            Variable,
            DynamicComboBox
        };

        public enum InputMethod
        {
            normal,
            filewrite,
            fileread,
            password,
            folderread,
            File,
            EditBox
        }

        public string name { get; set; }
        public string nargs { get; set; }
        /// <summary>
        /// The @ prefix lets the property, and so its JSON key, use the reserved word default, and
        /// as object it can hold any JSON value.
        /// </summary>
        public object @default { get; set; }
        public string type { get; set; }
        public object choices { get; set; }
        public string help { get; set; }
        public bool required { get; set; }
        public object value { get; set; }
        public bool is_visible { get; set; }
        public string action { get; set; }
        public string input_group { get; set; }
        public string input_method { get; set; }
        public string display_name { get; set; }
        public string group_name { get; set; }
        public bool show_default { get; set; }
        public bool is_invalid { get; set; }
        public string invalid_reason { get; set; }
        public string using_option { get; set; }

        public object initial_variable_list { get; set; }
    }
}
