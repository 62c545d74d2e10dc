using System;
using System.Xml.Serialization;

namespace ScenarioInfoClientService
{
    // 判定条件比較結果紐づき情報
    public class VerifyResultAction
    {
        /// <summary>
        /// Returns a shallow copy, and the class itself does not implement ICloneable, so callers
        /// must call Clone directly. Every field is an int or a string, so the copy shares no
        /// mutable state.
        /// </summary>
        public object Clone()
        {
            return (VerifyResultAction)this.MemberwiseClone();
        }
        //成功した時の続ける事後検証ステップ番号
        public int successStepNum { get; set; } = -1;

        //成功した時の続ける判定条件
        public int successItemNum { get; set; } = -1;

        /// <summary>
        /// This property has no XmlElement attribute, but XmlSerializer still writes it under its
        /// own name because it is a public read-write property.
        /// </summary>
        public int successStepNumDisplay { get; set; } = -1; //connect Display Str row OF DG at beginning
        //失敗した時の続ける事後検証ステップ番号
        public int failStepNum { get; set; } = -1;

        //失敗した時の続ける判定条件
        public int failItemNum { get; set; } = -1;

        public int failStepNumDIsplay { get; set; } = -1; //connect Display Str row OF DG at beginning

        public VerifyResultAction()
        {
            // Action types are stored as the enum's name text, so renaming a VerifyActionType
            // member breaks XML files saved earlier.
            this.successActionType = PCScenarioService.VerifyActionType.Go.ToString();
            this.failActionType = PCScenarioService.VerifyActionType.Error.ToString();
            // XmlSerializer runs this constructor before it applies the elements, so an element
            // missing from the file keeps these defaults: "Go", "Error" and a repeat count of 5.
            this.successActionRepeatCount = 5;
            this.failActionRepeatCount = 5;
        }

        [XmlElement("successActionType")]
        // String
        // description: SuccessAction表示Combox Value
        // Init value   : "Go"
        // min : 
        // max : 
        // legal value : VerifyActionType
        // requirement Level : O
        public string successActionType { get; set; }

        [XmlElement("successActionValue")]
        // int
        // description: SuccessAction表示Combox Value
        // Init value   : 0
        // min : 
        // max : 
        // legal value : 停止
        // requirement Level : O
        public int successActionValue { get; set; }

        [XmlElement("successFilterMemo")]
        // String
        // description: SuccessAction表示Combox Value
        // Init value   : null
        // min : 
        // max : 
        // legal value : ステップメモ
        // requirement Level : O
        public string successFilterMemo { get; set; }

        [XmlElement("successMemoGroupCode")]
        // int
        // description: SuccessAction表示Combox Value
        // Init value   : 0
        // min : 
        // max : 
        // legal value : ステップメモ
        // requirement Level : O
        public int successMemoGroupCode { get; set; }

        [XmlElement("successActionRepeatCount")]
        // int
        // description: SuccessAction表示Combox value
        // Init value   : 5
        // min : 
        // max : 
        // legal value : number
        // requirement Level : O
        public int successActionRepeatCount { get; set; }

        [XmlElement("failActionType")]
        // String
        // description: FailAction表示Combox Value
        // Init value   : "Error"
        // min : 
        // max : 
        // legal value : VerifyActionType
        // requirement Level : O
        public string failActionType { get; set; }

        [XmlElement("failActionValue")]
        // int
        // description: FailAction表示Combox Value
        // Init value   : 0
        // min : 
        // max : 
        // legal value : 停止
        // requirement Level : O
        public int failActionValue { get; set; }

        [XmlElement("failFilterMemo")]
        // String
        // description: FailAction表示Combox Value
        // Init value   : null
        // min : 
        // max : 
        // legal value : ステップメモ
        // requirement Level : O
        public string failFilterMemo { get; set; }

        [XmlElement("failMemoGroupCode")]
        // int
        // description: FailAction表示Combox Value
        // Init value   : 0
        // min : 
        // max : 
        // legal value : ステップメモ
        // requirement Level : O
        public int failMemoGroupCode { get; set; }

        [XmlElement("failActionRepeatCount")]
        // int
        // description: FailAction表示Combox value
        // Init value   : 5
        // min : 
        // max : 
        // legal value : number
        // requirement Level : O
        public int failActionRepeatCount { get; set; }
    };

    /// <summary>
    /// WaitingPopup
    /// </summary>
    /// <remarks>
    /// ポップアップオプジェクト
    /// </remarks>
    public class WaitingPopup : System.ICloneable
    {
        public object Clone()
        {
            // The copy is shallow, but the string fields are immutable, so changing a field on the
            // copy leaves the original as it was.
            return (WaitingPopup)this.MemberwiseClone();
        }
        [XmlElement("URL")]
        // System.String  規定値 null
        public string URL { get; set; }
        [XmlElement("title")]
        // System.String  規定値 null
        public string title { get; set; }
    }

    /// <summary>
    /// Document
    /// </summary>
    /// <remarks>
    /// DOM機能です。
    /// </remarks>
    public class Document : System.ICloneable
    {
        public object Clone()
        {
            // The copy is shallow, and the only field is an immutable string, so the copy and the
            // original stay independent.
            return (Document)this.MemberwiseClone();
        }
        [XmlElement("URL")]
        // System.String  規定値 null
        public string URL { get; set; }
    }
}
