namespace UserVariableControl
{
    /// <summary>
    /// Source of the value a SetVariable action stores (the editor saves the member name in
    /// SetVariable.valueFromType; the runner parses it back). Text is a typed value, shown first
    /// and used by default.
    /// </summary>
    public enum SetVariableType
    {
        Text,
        Clipboard,
        GlobalVariable,
        Date,
        Clear
    }
}
