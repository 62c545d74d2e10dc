/*
 * Shows one variable in a dialog: a read-only reference text built from group, name and optional
 * index, and an editable value box. The value is tested as JSON or XML, and a toggle then swaps
 * the box between indented and compact forms. The isValueChangeForce flag is raised around each
 * programmatic text change in this class. This lets the TextChanged handler record only user edits
 * in IsValueChanged and GetValueText. Resize handlers keep both text boxes sized to their panels
 * minus fixed margins.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using System.Xml;
namespace net.jalbevio.debugReport
{
    public partial class VariableDetailForm : Form
    {
        private string groupName;
        private string variableName;
        private string variableValue;
        private int arrayIndex;

        /// <summary>
        /// Set by the first user edit and never reset. GetValueText stays null until then, and
        /// while the formatted view is on it holds the compact form of JSON or XML.
        /// </summary>
        public bool IsValueChanged = false;
        public string GetValueText;

        const int marginX = 40;
        const int marginY = 5;

        bool isValueChangeForce = false;

        public VariableDetailForm(string groupName, string variableName, string variableValue, int arrayIndex)
        {
            this.groupName = groupName;
            this.variableName = variableName;
            this.variableValue = variableValue;
            this.arrayIndex = arrayIndex;
            // InitDetailForm writes into the controls, so it must follow InitializeComponent.
            InitializeComponent();
            InitDetailForm();
        }

        private void InitDetailForm()
        {
            string varName = variableName;
            // Example: group "Cfg", variable "Ports", index 2 gives {{Cfg.Ports(2)}}, and index -1
            // gives {{Cfg.Ports}}. The braces are plain concatenation, not a format string, so
            // they appear doubled as written.
            if (arrayIndex != -1) varName = string.Format("{0}({1})", variableName, arrayIndex);
            string groupWithVarName = "{{" + groupName + "." + varName + "}}";
            this.radTextBox_VariableText.Text = groupWithVarName;

            // Raised so the initial load is not counted as a user edit.
            isValueChangeForce = true;
            this.radTextBox_Value.Text = variableValue;
            isValueChangeForce = false;

            InitViewFormatButtonName(variableValue);
        }
     
        private void radPanel_ContentMain_Resize(object sender, EventArgs e)
        {
            // Example: a 700x40 panel leaves a 660x35 value box.
            radTextBox_Value.Size = new Size(this.radPanel_ContentMain.Size.Width - marginX, this.radPanel_ContentMain.Size.Height - marginY);
        }

        private void radPanel_HeaderTop_Resize(object sender, EventArgs e)
        {
            // Only the width tracks the panel; the height stays as designed.
            radTextBox_VariableText.Size = new Size(this.radPanel_HeaderTop.Size.Width - marginX, this.radTextBox_VariableText.Size.Height);
        }

        private void radCheckBox_WordWrap_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                this.radTextBox_Value.WordWrap = true;
            }
            else
            {
                this.radTextBox_Value.WordWrap = false;
            }
        }

        private void radButton_copyText_Click(object sender, EventArgs e)
        {
            string text = this.radTextBox_VariableText.Text;
            try
            {
                // SetText rejects empty text and fails when another process holds the clipboard;
                // both cases land in the catch and show a message.
                Clipboard.SetText(text);
            }
            catch (Exception exception)
            {
                MessageBox.Show(" Fail to Clipboard copy, retry : " + exception.ToString());
            }
        }

        private void radButton_copyValue_Click(object sender, EventArgs e)
        {
            string text = this.radTextBox_Value.Text;
            try
            {
                // Copies the value as shown, so JSON or XML is copied indented while the formatted
                // view is on.
                Clipboard.SetText(text);
            }
            catch (Exception exception)
            {
                MessageBox.Show(" Fail to Clipboard copy, retry : " + exception.ToString());
            }
        }
        
        private void radTextBox_Value_TextChanged(object sender, EventArgs e)
        {
            if (isValueChangeForce) return;

            IsValueChanged = true;
            // While the formatted view is on, the box holds indented text, so the compact form is
            // stored instead; plain text is stored as typed.
            GetValueText = this.radCheckBox_ViewFormat.Checked ? GetNoneFormatString(this.radTextBox_Value.Text) : this.radTextBox_Value.Text;
            // Re-testing after each edit enables the toggle only while the text still parses as
            // JSON or XML.
            InitViewFormatButtonName(GetValueText);
        }

        private void radCheckBox_ViewFormat_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Raised first so that rewriting the box here is not mistaken for a user edit.
            isValueChangeForce = true;
            if (args.ToggleState == ToggleState.On)
            {
                this.radTextBox_Value.Text = GetFormatString(this.radTextBox_Value.Text);
                isValueChangeForce = false;
            }
            else
            {
                // Turning the view off after an edit compacts the current text. With no edit, the
                // original value comes back exactly, keeping its original spacing.
                this.radTextBox_Value.Text = IsValueChanged ? GetNoneFormatString(this.radTextBox_Value.Text) : this.variableValue;
                isValueChangeForce = false;
            }
        }

        private void InitViewFormatButtonName(string input)
        {
            // Labels the toggle with the detected kind and enables it only for JSON or XML.
            switch (CheckStringType(input))
            {
                case "JSON":
                    this.radCheckBox_ViewFormat.Text = "View Format(JSON)";
                    this.radCheckBox_ViewFormat.Enabled = true;
                    break;
                case "XML":
                    this.radCheckBox_ViewFormat.Text = "View Format(XML)";
                    this.radCheckBox_ViewFormat.Enabled = true;
                    break;
                case "NORMAL":
                default:
                    this.radCheckBox_ViewFormat.Text = "View Format(Text)";
                    this.radCheckBox_ViewFormat.Enabled = false;
                    break;
            }
        }

        private string CheckStringType(string input)
        {
            // JSON is tried before XML, so the first parser that accepts the text decides its
            // kind.
            if (IsJson(input)) return "JSON";
            if (IsXml(input)) return "XML";

            return "NORMAL";
        }

        private bool IsJson(string input)
        {
            input = input.Trim();
            // The bracket check runs before parsing, so bare JSON scalars such as 42 or true,
            // which JToken.Parse accepts, count as plain text.
            if ((input.StartsWith("{") && input.EndsWith("}")) || //For object
                (input.StartsWith("[") && input.EndsWith("]"))) //For array
            {
                try
                {
                    var obj = JToken.Parse(input);
                    return true;
                }
                catch (Exception )
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private bool IsXml(string input)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external entities and DTDs are not fetched while loading.
                xmlDocument.XmlResolver = null;
                // LoadXml needs one well-formed root element; an empty or plain string throws and
                // so counts as not XML.
                xmlDocument.LoadXml(input);
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        private string GetFormatString(string input)
        {

            switch (CheckStringType(input))
            {
                case "JSON":
                    return GetViewFormatJson(input);                   
                case "XML":
                    return GetViewFormatXml(input);
                case "NORMAL":
                default:
                    return input;
            }            
        }

        private string GetNoneFormatString(string input)
        {
            switch (CheckStringType(input))
            {
                case "JSON":
                    return GetViewFormatJson(input, Newtonsoft.Json.Formatting.None);
                case "XML":
                    // Here Formatting is the System.Xml enum, so the XML is written with no added
                    // indentation.
                    return GetViewFormatXml(input, Formatting.None);
                case "NORMAL":
                default:
                    return input;
            }
        }
        private string GetViewFormatJson(string input, Newtonsoft.Json.Formatting format=Newtonsoft.Json.Formatting.Indented)
        {
            try
            {              
                return JToken.Parse(input).ToString(format);
            }
            catch ( Exception )
            {
                // A parse failure yields an empty string; both callers check the kind first, so
                // parsing normally succeeds here.
                return "";
            }
        }

        private string GetViewFormatXml(string input, Formatting format = Formatting.Indented)
        {
            try
            {              
                
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(input);
                using (StringWriter stringWriter = new StringWriter())
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
                {
                    xmlTextWriter.Formatting = format;        
                    // WriteContentTo writes the document's children, including any XML
                    // declaration, into the writer.
                    xmlDocument.WriteContentTo(xmlTextWriter);
                    // Flushing pushes buffered output into the StringWriter before its buffer is
                    // read.
                    xmlTextWriter.Flush();                        

                    return stringWriter.GetStringBuilder().ToString();
                }
               
            }
            catch (Exception)
            {
                return "";
            }
        }


    }
}
