/*
 * Links a user variable to a cell range and a direction, and copies the link so the copy gets a
 * variable object of its own.
 */
namespace ExcelActionControl
{
    public class ExcelValueItem : System.ICloneable
    {
        public UserVariableControl.UserStructer variable { get; set; }
        public string cellRange { get; set; }
        //セルの値 or セル
        public string dataDirection { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies the strings, but the copy would still share variable, so it
            // is replaced below.
            ExcelValueItem newItem = (ExcelValueItem)this.MemberwiseClone();
            //ユーザー変数
            newItem.variable = new UserVariableControl.UserStructer();
            // Clone expects variable to be set: a null variable throws here.
            newItem.variable.GroupName = variable.GroupName;
            newItem.variable.IsArray = variable.IsArray;
            newItem.variable.VariableName = variable.VariableName;
            newItem.variable.VariableText = variable.VariableText;
            return newItem;
        }

        public ExcelValueItem()
        {
        }
    }
}
