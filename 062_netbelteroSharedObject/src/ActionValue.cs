using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace net.beltero.SharedObject
{
    [Serializable()]
    public class ActionValue
    {
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("actionType : " + actionType.ToString());
            str.AppendLine("\r\ntagName : " + tagName);
            if(name != null)
                str.AppendLine("\r\nname : " + name);
            str.AppendLine("\r\nid : " + id);
            str.AppendLine("\r\nclassName : " + className);
            str.AppendLine("\r\ninnerText : " + innerText);
            str.AppendLine("\r\nURL : " + URL);
            str.AppendLine("\r\nhref : " + href);
            str.AppendLine("\r\nvalue : " + value);
            str.AppendLine("\r\nclickImgSrc : " + clickImgSrc);
            str.AppendLine("\r\nclickImageSize : " + clickImageSize);
            str.AppendLine("\r\nouterHtml : " + outerHTML);
            str.AppendLine("\r\nscrollX : " + scrollX);
            str.AppendLine("\r\nscrollY : " + scrollY);
            var c = clickPoint;
            str.AppendLine("\r\nclickPoint : " + clickPoint.X + ", " + clickPoint.Y);
            var o = offsetClickPoint;
            str.AppendLine("\r\noffsetClickPoint : " + offsetClickPoint.X + ", " + offsetClickPoint.Y);            
            return str.ToString();
        }

        public ActionType actionType { get; set; }
        public string id { get; set; }
        public string className { get; set; }
        public string name { get; set; }
        public string innerText { get; set; }
        public string tagName { get; set; }
        public string URL { get; set; }
        public string href { get; set; }
        public string value { get; set; }
        public Point offsetClickPoint { get; set; } // Offset value
        public Point clickPoint { get; set; }
        public string clickImgSrc { get; set; }
        public string clickImageSize { get; set; }
        public string screenshotFilePath { get; set; }
        public string cropImageFilePath { get; set; }
        public string outerHTML { get; set; }
        public string scrollX { get; set; }
        public string scrollY { get; set; }

        public string processId { get; set; }

        public void ToRichText(RichTextBox rtb)
        {
            ToggleBold(rtb);
            rtb.AppendText("actionType : ");
            ToggleBold(rtb);
            rtb.AppendText(actionType.ToString());
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("ntagName : ");
            ToggleBold(rtb);
            rtb.AppendText(tagName == null ? "" : tagName);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("name : ");
            ToggleBold(rtb);
            rtb.AppendText(name == null ? "" : name);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("id : ");
            ToggleBold(rtb);
            rtb.AppendText(id == null ? "" : id);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("className : ");
            ToggleBold(rtb);
            rtb.AppendText(className == null ? "" : className);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("innerText : ");
            ToggleBold(rtb);
            rtb.AppendText(innerText == null ? "" : innerText);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("URL : ");
            ToggleBold(rtb);
            rtb.AppendText(URL == null ? "" : URL);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("href : ");
            ToggleBold(rtb);
            rtb.AppendText(href == null ? "" : href);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("value : ");
            ToggleBold(rtb);
            rtb.AppendText(value == null ? "" : value);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("clickImgSrc : ");
            ToggleBold(rtb);
            rtb.AppendText(clickImgSrc == null ? "" : clickImgSrc);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("clickImageSize : ");
            ToggleBold(rtb);
            rtb.AppendText(clickImageSize == null ? "" : clickImageSize);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("outterHtml : ");
            ToggleBold(rtb);
            rtb.AppendText(outerHTML == null ? "" : outerHTML);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("scrollX : ");
            ToggleBold(rtb);
            rtb.AppendText(scrollX == null ? "" : scrollX);
            rtb.AppendText("\r\n");
            ToggleBold(rtb);
            rtb.AppendText("scrollY : ");
            ToggleBold(rtb);
            rtb.AppendText(scrollY == null ? "" : scrollY);
            rtb.AppendText("\r\n");
            var c = clickPoint;
            ToggleBold(rtb);
            rtb.AppendText("clickPoint : ");
            ToggleBold(rtb);
            rtb.AppendText(clickPoint.X + ", " + clickPoint.Y);
            rtb.AppendText("\r\n");
            var o = offsetClickPoint;
            ToggleBold(rtb);
            rtb.AppendText("offsetClickPoint : ");
            ToggleBold(rtb);
            rtb.AppendText(offsetClickPoint.X + ", " + offsetClickPoint.Y);
            rtb.AppendText("\r\n");
        }

        private void ToggleBold(RichTextBox rtb)
        {
            if (rtb.SelectionFont != null)
            {
                Font oldFont = rtb.SelectionFont;
                FontStyle style = oldFont.Bold ? FontStyle.Regular : FontStyle.Bold;
                rtb.SelectionFont = new Font(oldFont.FontFamily, oldFont.Size, style);
            }
        }
    }
}
