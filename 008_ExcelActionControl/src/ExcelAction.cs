/*
 * Holds one Excel action (file, sheet, action type and value items) as an object that can be
 * copied with Clone or turned into a JSON string by Newtonsoft's SerializeObject.
 */
using Newtonsoft.Json;

namespace ExcelActionControl
{
    public class ExcelAction : System.ICloneable
    {
        //ファイル名
        public string fileName { get; set; }
        //シート名
        public string workSheet { get; set; }
        //(選択・値による)
        public string actionType { get; set; }
        //値による場合は値をセットする
        public ExcelValueItem[] valueItems { get; set; }

        public object Clone()
        {
            ExcelAction newAction = (ExcelAction)this.MemberwiseClone();
            if (valueItems != null)
            {
                // Array Clone makes a new array that holds the same ExcelValueItem objects, so
                // editing an item through the copy also changes the original.
                newAction.valueItems = (ExcelValueItem[])valueItems.Clone();
            }
            return newAction;
        }
        public ExcelAction()
        {
        }

        public string toJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
