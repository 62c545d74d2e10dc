using System.Collections.Generic;

namespace ScenarioEditorInfo
{
    /// <summary>The scenario's user variables at run time (the runner's other parts of this class hold the values).</summary>
    public partial class UserVariableManager
    {
        /// <summary>One variable as shown in the variable viewer and written to the allGlobal/allUserDefined JSON.</summary>
        public class ShowUserVariableInfo
        {
            public string groupName { get; set; }
            public string variableName { get; set; }
            public bool isArray { get; set; }
            public string value { get; set; }
            public List<string> values { get; set; }
        }
    }
}
