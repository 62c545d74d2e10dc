/*
 * Converts between VerifyActionType member names and their StringValue texts.
 * GetVerifyActionTypeName tests eleven members in a fixed order and returns the name of the first
 * whose text equals the input, or null if none match. GetVerifyActionTypeStringValue goes the
 * other way, from a member name to its text.
 */
namespace ScenarioEditorInfo
{
    public class GetVerifyActionTypeString
    {
        /// <summary>
        /// If two members share a text, the earlier one in this chain wins. A member without a
        /// StringValue attribute matches its own name, because GetStringValue falls back to
        /// ToString. The comparison is ordinal and case-sensitive, and members not listed here
        /// always give null.
        /// </summary>
        public static string GetVerifyActionTypeName(string actionName)
        {

            if (actionName == StringEnum.GetStringValue(VerifyActionType.BackJump).ToString())
            {
                return VerifyActionType.BackJump.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.Error).ToString())
            {
                return VerifyActionType.Error.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.Filter).ToString())
            {
                return VerifyActionType.Filter.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.FinishScenario).ToString())
            {
                return VerifyActionType.FinishScenario.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.FinishStep).ToString())
            {
                return VerifyActionType.FinishStep.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.Go).ToString())
            {
                return VerifyActionType.Go.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.Goto).ToString())
            {
                return VerifyActionType.Goto.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.Jump).ToString())
            {
                return VerifyActionType.Jump.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.Restart).ToString())
            {
                return VerifyActionType.Restart.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.FunctionError).ToString())
            {
                return VerifyActionType.FunctionError.ToString();
            }
            else if (actionName == StringEnum.GetStringValue(VerifyActionType.StepJump).ToString())
            {
                return VerifyActionType.StepJump.ToString();
            }
            return null;
        }


        /// <summary>
        /// Enum.Parse is case-sensitive here. It throws ArgumentException for a name not defined on
        /// VerifyActionType and ArgumentNullException for null, so pass the member name, not its
        /// display text.
        /// </summary>
        public static string GetVerifyActionTypeStringValue(string actionName)
        {
            return StringEnum.GetStringValue((VerifyActionType)System.Enum.Parse(typeof(VerifyActionType), actionName)).ToString();
        }
    }
}
