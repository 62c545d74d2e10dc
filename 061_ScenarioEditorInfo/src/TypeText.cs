/*
 * Holds typing input as text or as a variable: a key value, a type string, a variable code and
 * default, a user variable's group, name, text and array flag, and switches for virtual keyboard,
 * security card side, paste, delay and line feed.
 */
namespace ScenarioEditorInfo
{
    public class TypeText
    {
        public string keyValue { get; set; }
        public string typeTextType { get; set; } // Text Variable
        public string variableCode { get; set; }
        public string variableDefaultValue { get; set; }
        public string userVariableGroup { get; set; }
        public string userVariableName { get; set; }
        public string userVariableText { get; set; }
        public bool userVariableIsArray { get; set; }

        public bool useVirtualKeyboard { get; set; }
        public bool useSecurityCard { get; set; }
        public bool securityCardLeftSide { get; set; }
        public bool usePaste { get; set; }
        public string delay { get; set; }
        public bool useLinefeed { get; set; }
    }
}
