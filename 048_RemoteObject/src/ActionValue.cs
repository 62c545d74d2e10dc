/*
 * Defines the action kinds and one recorded action as a plain serializable record that travels
 * between processes. ActionRecord fills and rewrites these records: it converts browser click
 * points to screenshot coordinates through parentWindowPointAtScreenshot and stores the recomputed
 * crop in cropImageLocation and offsetClickPoint. toJson and jsonToActionValue convert a record to
 * and from JSON with Newtonsoft.Json, while ToString and ToRichText render it for display.
 */
using Newtonsoft.Json;
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RemoteObject
{
    /// <summary>
    /// Newtonsoft.Json writes enum values as numbers by default, so reordering these members
    /// changes what stored JSON means.
    /// </summary>
    public enum ActionType
    {
        Navigate,
        BrowserScript,
        MouseClick,
        MouseScroll,
        TypeText,
        SearchImage,
        HTMLAction,
        StepDivide,
        SelectWindow,
        LastPage,
        TypeKeys
    }
    public enum BHOType
    {
        None,
        APM,
        RPA
    }
    public enum RecordType
    {
        Web,
        App
    }

    /// <summary>
    /// Being Serializable without MarshalByRefObject, each instance is copied across the remoting
    /// boundary, and changes made by the receiver do not reach the sender's copy.
    /// </summary>
    [Serializable]
    public class ActionValue
    {
        public ActionValue() { }
        /// <summary>
        /// Creates a record with only its action type set; every other property keeps its default
        /// value.
        /// </summary>
        public ActionValue(ActionType type)
        {
            actionType = type;
        }
        public RecordType recordType { get; set; }
        public ActionType actionType { get; set; }
        public string button { get; set; }
        public string inputType { get; set; }
        public string tagName { get; set; }
        public string URL { get; set; }
        public string attHref { get; set; }
        public string value { get; set; }
        public List<TypeKeyCodes.KeyCodeItem> keyCodeList { get; set; }

        public Point clickPointOnScreen { get; set; }

        /// <summary>
        /// Click position inside the browser window; adding parentWindowPointAtScreenshot gives the
        /// position in the screenshot.
        /// </summary>
        public Point clickPointOnBrowser { get; set; }
        public string clickImgSrc { get; set; }
        public string clickImageSize { get; set; }
        public string screenshotFilePath { get; set; }
        public string cropImageFilePath { get; set; }
        /// <summary>
        /// Crop rectangle relative to the parent window, set when the crop is recomputed.
        /// </summary>
        public Rectangle cropImageLocation { get; set; }
        public string processName { get; set; }
        public bool isMaximumSize { get; set; }
        public Point parentWindowPointAtScreenshot { get; set; }  // window 를 추가 한 의도는 각각 브라우저별로 Point가 다름에 착안해서

        public List<String[]> componentPath { get; set; }
        public string id { get; set; }
        public string className { get; set; }
        public string attName { get; set; }
        public bool isPassword { get; set; }

        /// <summary>
        /// Produces a multi-line text dump; the name line appears only when the name is set, and a
        /// missing handle shows as 0.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.AppendLine("actionType : " + actionType.ToString());
            stb.AppendLine("handle : " + browserHandle);
            stb.AppendLine("tagName : " + tagName);
            if (attName != null) stb.AppendLine("name : " + attName);
            stb.AppendLine("id : " + id);
            stb.AppendLine("className : " + className);
            stb.AppendLine("inputType : " + inputType);
            stb.AppendLine("URL : " + URL);
            stb.AppendLine("title : " + title);
            stb.AppendLine("href : " + attHref);
            stb.AppendLine("value : " + value);
            stb.AppendLine("clickImgSrc : " + clickImgSrc);
            stb.AppendLine("clickImageSize : " + clickImageSize);
            stb.AppendLine("scrollLinse : " + scrollLInes);
            stb.AppendLine("clickPoint : " + clickPointOnBrowser.X + ", " + clickPointOnBrowser.Y);
            stb.AppendLine("offsetClickPoint : " + offsetClickPoint.X + ", " + offsetClickPoint.Y);
            return stb.ToString();
        }

        /// <summary>
        /// Click position measured from the crop's stored corner.
        /// </summary>
        public Point offsetClickPoint { get; set; }

        public string scrollLInes { get; set; }

        public string processId { get; set; }

        /// <summary>
        /// Window handle of the browser the action came from; 0 means none, and such entries are
        /// skipped by handle and window-switch tracking.
        /// </summary>
        public long browserHandle { get; set; }
        /// <summary>
        /// Set on the marker step dividers that readjustStepDivide inserts, so those markers are
        /// not given another marker.
        /// </summary>
        public bool isStats { get; set; }

        /// <summary>
        /// Writes labelled lines into the box and calls ToggleBold around each label, so labels and
        /// values alternate in weight. Null fields and a zero handle print as empty.
        /// </summary>
        public void ToRichText(RichTextBox rtb)
        {
            ToggleBold(rtb);
            rtb.AppendText("actionType : ");
            ToggleBold(rtb);
            rtb.AppendText(actionType.ToString()); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("frameName : ");
            ToggleBold(rtb);
            rtb.AppendText(frameName == null ? "" : frameName); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("handle : ");
            ToggleBold(rtb);
            rtb.AppendText(browserHandle == 0 ? "" : browserHandle.ToString()); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("tagName : ");
            ToggleBold(rtb);
            rtb.AppendText(tagName == null ? "" : tagName); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("name : ");
            ToggleBold(rtb);
            rtb.AppendText(attName == null ? "" : attName); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("id : ");
            ToggleBold(rtb);
            rtb.AppendText(id == null ? "" : id); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("className : ");
            ToggleBold(rtb);
            rtb.AppendText(className == null ? "" : className); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("inputType : ");
            ToggleBold(rtb);
            rtb.AppendText(inputType == null ? "" : inputType); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("URL : ");
            ToggleBold(rtb);
            rtb.AppendText(URL == null ? "" : URL); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("title : ");
            ToggleBold(rtb);
            rtb.AppendText(title == null ? "" : title); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("href : ");
            ToggleBold(rtb);
            rtb.AppendText(attHref == null ? "" : attHref); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("value : ");
            ToggleBold(rtb);
            rtb.AppendText(value == null ? "" : value); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("clickImgSrc : ");
            ToggleBold(rtb);
            rtb.AppendText(clickImgSrc == null ? "" : clickImgSrc); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("clickImageSize : ");
            ToggleBold(rtb);
            rtb.AppendText(clickImageSize == null ? "" : clickImageSize); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("clickPoint : ");
            ToggleBold(rtb);
            rtb.AppendText(clickPointOnBrowser.X + ", " + clickPointOnBrowser.Y); rtb.AppendText("\r\n");

            ToggleBold(rtb);
            rtb.AppendText("offsetClickPoint : ");
            ToggleBold(rtb);
            rtb.AppendText(offsetClickPoint.X + ", " + offsetClickPoint.Y); rtb.AppendText("\r\n");
        }

        /// <summary>
        /// Flips the selection font between bold and regular while keeping its family and size.
        /// When the selection has mixed fonts, SelectionFont is null and the style stays as it was.
        /// </summary>
        private void ToggleBold(RichTextBox rtb)
        {
            if (rtb.SelectionFont != null)
            {
                System.Drawing.Font currentFont = rtb.SelectionFont;
                System.Drawing.FontStyle newFontStyle;

                if (rtb.SelectionFont.Bold == true)
                {
                    newFontStyle = FontStyle.Regular;
                }
                else
                {
                    newFontStyle = FontStyle.Bold;
                }

                rtb.SelectionFont = new Font(
                   currentFont.FontFamily,
                   currentFont.Size,
                   newFontStyle);
            }
        }

        public string title { get; set; }

        public string frameName { get; set; }

        /// <summary>
        /// Serializes every public property, including the lists, points and rectangle.
        /// </summary>
        public string toJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Returns null for null or empty input, and also for JSON that fails to parse, after
        /// logging the error.
        /// </summary>
        public static ActionValue jsonToActionValue(String json)
        {
            if (String.IsNullOrEmpty(json)) return null;

            ActionValue ret = null;
            try
            {
                ret = JsonConvert.DeserializeObject<ActionValue>(json);
            }
            catch (Exception e)
            {
                Logger.Error("jsonToActionValue  Error => {0}", e.ToString());
                Console.WriteLine(e.ToString());
            }

            return ret;
        }
    }
}
