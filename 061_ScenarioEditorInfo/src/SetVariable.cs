/*
 * Holds a value source type and its text, a line-feed removal flag, and a target variable's group,
 * name, text and array flag.
 */
namespace ScenarioEditorInfo

{
    public class SetVariable
    {
        public string valueFromType { get; set; }
        public string textValue { get; set; }
        public bool removeLastLineFeed { get; set; }
        public string GroupName { get; set; }
        public string VariableName { get; set; }
        public string VariableText { get; set; }
        public bool IsArray { get; set; }
    }
}
