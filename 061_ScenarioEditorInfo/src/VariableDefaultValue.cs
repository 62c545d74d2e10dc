namespace ScenarioEditorInfo
{
    //사용자 변수이 defaultValue에 사용
    public class VariableDefaultValue
    {
        public int variableCode { get; set; }
        public string defaultValue { get; set; }
    }
}
