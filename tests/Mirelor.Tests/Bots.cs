using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mirelor.Tests
{
    /// <summary>Scenarios (.bot) as the editor writes them, for the runs of the runner (034) and the agent (042).</summary>
    internal static class Bots
    {
        public static JObject Item(int index, string division, string kindField, string kind, string dataField = null, object data = null, int timeOut = 3000)
        {
            var item = new JObject { ["index"] = index, ["order"] = index, ["itemName"] = kind + index, ["itemDivisionType"] = division, [kindField] = kind, ["timeOut"] = timeOut, ["recordType"] = "Web" };
            if (dataField != null) item[dataField] = JToken.FromObject(data);
            return item;
        }

        public static JObject Op(int index, string eventType, string dataField = null, object data = null) => Item(index, "Event", "eventType", eventType, dataField, data);
        public static JObject Set(int index, string variableText, string value, bool isArray = false) =>
            Op(index, "SetVariable", "setVariable", new { valueFromType = "Value", textValue = value, VariableText = variableText, IsArray = isArray });
        /// <summary>Dumps the user variables (allUserDefined.json in PAM_RESULT_DIR) by using the dump's path.</summary>
        public static JObject Dump(int index) => Set(index, "{{G.dump}}", "{{Global.allUserVarJsonPath}}");
        public static JObject Step(int index, params JObject[] items) =>
            new JObject { ["index"] = index, ["order"] = index, ["name"] = "step" + index, ["timeOut"] = 0, ["useTimeOut"] = false, ["timeoutActionType"] = "Stop", ["items"] = new JArray(items) };

        /// <summary>A scenario of group G with its steps, functions and failure handlers.</summary>
        public static JObject Bot(JObject[] steps, JObject[] functions = null, object failureHandlers = null, string name = "test", string siteCode = "7") => new JObject
        {
            ["name"] = name, ["hashKey"] = "H", ["siteCode"] = siteCode, ["scenarioClassVersion"] = 2, ["browserType"] = "chrome",
            ["userVariableGroupList"] = new JArray("G"), ["stepList"] = new JArray(steps), ["functionList"] = new JArray(functions ?? new JObject[0]),
            ["failureHandlerList"] = JToken.FromObject(failureHandlers ?? new object[0]),
        };

        /// <summary>A picture for the image items: a black square beside "HELLO 42".</summary>
        public static Bitmap MarkedPicture()
        {
            var picture = new Bitmap(400, 200);
            using (var g = Graphics.FromImage(picture))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 10, 40, 30, 30);
                g.DrawString("HELLO 42", new Font(FontFamily.GenericSansSerif, 28), Brushes.Black, 60, 30);
            }
            return picture;
        }

        /// <summary>Shows the picture on the screen in a borderless window of this process, its top left at the point given.</summary>
        public static Form ShowOnScreen(Bitmap picture, Point at = default, string title = "shown")
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = at, ClientSize = picture.Size, BackgroundImage = picture, Text = title };
            form.Show();
            Ui.Pump(500);
            return form;
        }

        /// <summary>The square of a MarkedPicture with a margin: the image the image items look for.</summary>
        public static Bitmap Marker(Bitmap picture) => picture.Clone(new Rectangle(5, 35, 40, 40), picture.PixelFormat);

        /// <summary>The English trained data where the tray (022, through 026) puts it, for reading text with Tesseract.</summary>
        public static void TrainedData()
        {
            string tessdata = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "tesseract trained data");
            Directory.CreateDirectory(tessdata);
            File.Copy("/usr/share/tesseract-ocr/5/tessdata/eng.traineddata", Path.Combine(tessdata, "eng.traineddata"), true);
        }

        /// <summary>Writes the scenario as a .bot file: one line, UTF-16 with its byte-order mark.</summary>
        public static void Write(string path, JObject scenario) =>
            File.WriteAllText(path, scenario.ToString(Formatting.None) + "\r\n", new UnicodeEncoding(false, true));
    }
}
