namespace ScenarioEditorInfo
{
    /// <summary>
    /// The runner's copy of the editor's variable record (UserVariableControl.UserStructer): the same JSON members.
    /// </summary>
    public class UserStructer
    {
        public string GroupName { get; set; }
        public string VariableName { get; set; }
        public string VariableText { get; set; }
        public bool IsArray { get; set; }
        public bool IsNotEditable { get; set; }
        public string InitialValue { get; set; }
    }
}
