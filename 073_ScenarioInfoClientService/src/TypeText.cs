/*
 * Holds the parameters of a type-text step: a key value, a named variable, a user variable given
 * by group, name, text and array flag, and input options such as virtual keyboard, security card,
 * paste, delay and linefeed. The constructor selects the Text type and the left security card
 * side; Clone is memberwise.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 TYPE_TEXT인 경우 사용되는 파라미터==============================
    
   public class TypeText : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public TypeText()
        {
            this.typeTextType = TypeTextType.Text.ToString();
            this.securityCardLeftSide = true;
        }

        public string typeTextType { get; set; }
        public string keyValue { get; set; }

        public string variableName { get; set; }
        public string variableCode { get; set; }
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
