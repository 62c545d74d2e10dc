/*
 * Dialog for building a .NET date/time format string from readable tokens such as "(Year)". The
 * Year to Second buttons append tokens to the edit box. Preview and Apply turn the edit text into
 * a custom format string in which every literal character is backslash-escaped. SetFormatString
 * does the reverse to fill the edit box. The caller reads the result through GetFormatString after
 * an OK dialog result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
namespace UserVariableControl
{
  public class SystemVariableForm : RadForm
  {
    /// <summary>
    /// Captured once in the constructor, so every preview formats the same instant, not the current
    /// clock.
    /// </summary>
    private DateTime nowTime;
    private IContainer components;
    private RadGroupBox group_Edit;
    private RadGroupBox group_Preview;
    private RadTextBox txt_edit;
    private RadTextBox txt_Preview;
    private RadButton btn_Year;
    private RadButton btn_Month;
    private RadButton btn_Day;
    private RadButton btn_Hour;
    private RadButton btn_Minute;
    private RadButton btn_Second;
    private RadButton btn_Preview;
    private RadButton btn_Apply;
    /// <summary>
    /// Holds the escaped format string. It is written by SetFormatString, Preview and Apply.
    /// </summary>
    private string formatString = string.Empty;
    private VisualStudio2012DarkTheme visualStudio2012DarkTheme = new VisualStudio2012DarkTheme();

    public SystemVariableForm()
    {
      this.InitializeComponent();
      this.nowTime = DateTime.Now;
      SsSkin.setStyle((Control) this, (SsSkinOption) null);
      this.ThemeName = visualStudio2012DarkTheme.ThemeName;
    }

    /// <summary>
    /// A null or whitespace-only format comes back as an empty string.
    /// </summary>
    public string GetFormatString
    {
      get
      {
        if (string.IsNullOrWhiteSpace(this.formatString))
          return string.Empty;
        return this.formatString;
      }
    }

    /// <summary>
    /// Write-only. Assigning it immediately rewrites the edit box, which works because the
    /// constructor has already created the controls.
    /// </summary>
    public string SetFormatString
    {
      set
      {
        this.formatString = value;
        this.initFormatString();
      }
    }

    private void initFormatString()
    {
      this.txt_edit.Text = this.converterFormatString(this.formatString);
    }

    /// <summary>
    /// Appends at the end of the text, not at the caret.
    /// </summary>
    private void ApplyDateValue(string formatName)
    {
      this.txt_edit.Text += formatName;
    }

    /// <summary>
    /// Escapes every character first, then swaps escaped tokens for specifiers, so other text stays
    /// literal. For example, "(Year)-(Month)" becomes "\(\Y\e\a\r\)\-\(\M\o\n\t\h\)" and then
    /// "yyyy\-MM".
    /// </summary>
    private string getFormatString(string text)
    {
      string str = "";
      if (!string.IsNullOrWhiteSpace(text))
        str = this.AddDelimeter(text, "\\").Replace("\\(\\Y\\e\\a\\r\\)", "yyyy").Replace("\\(\\M\\o\\n\\t\\h\\)", "MM").Replace("\\(\\D\\a\\y\\)", "dd").Replace("\\(\\H\\o\\u\\r\\)", "HH").Replace("\\(\\M\\i\\n\\u\\t\\e\\)", "mm").Replace("\\(\\S\\e\\c\\o\\n\\d\\)", "ss");
      return str;
    }

    private string AddDelimeter(string origin, string del)
    {
      string str = "";
      foreach (char ch in origin)
        str = str + del + (object) ch;
      return str;
    }

    /// <summary>
    /// Keeps only the odd-indexed characters. It expects input whose even positions are all
    /// delimiters, as AddDelimeter produces.
    /// </summary>
    private string RemoveDelimeter(string origin)
    {
      string str = "";
      for (int index = 1; index < origin.Length; index += 2)
        str += origin[index].ToString();
      return str;
    }

    /// <summary>
    /// Reverses getFormatString. For example, "yyyy\-MM" becomes "\(\Y\e\a\r\)\-\(\M\o\n\t\h\)",
    /// and RemoveDelimeter then gives "(Year)-(Month)".
    /// </summary>
    private string converterFormatString(string text)
    {
      string str = "";
      if (!string.IsNullOrWhiteSpace(text))
      {
        string origin = text.Replace("yyyy", "\\(\\Y\\e\\a\\r\\)").Replace("MM", "\\(\\M\\o\\n\\t\\h\\)").Replace("dd", "\\(\\D\\a\\y\\)").Replace("HH", "\\(\\H\\o\\u\\r\\)").Replace("mm", "\\(\\M\\i\\n\\u\\t\\e\\)").Replace("ss", "\\(\\S\\e\\c\\o\\n\\d\\)");
        str = this.RemoveDelimeter(origin);
      }
      return str;
    }

    private void btn_Year_Click(object sender, EventArgs e)
    {
      this.ApplyDateValue("(Year)");
    }

    private void btn_Month_Click(object sender, EventArgs e)
    {
      this.ApplyDateValue("(Month)");
    }

    private void btn_Day_Click(object sender, EventArgs e)
    {
      this.ApplyDateValue("(Day)");
    }

    private void btn_Hour_Click(object sender, EventArgs e)
    {
      this.ApplyDateValue("(Hour)");
    }

    private void btn_Minute_Click(object sender, EventArgs e)
    {
      this.ApplyDateValue("(Minute)");
    }

    private void btn_Second_Click(object sender, EventArgs e)
    {
      this.ApplyDateValue("(Second)");
    }

    /// <summary>
    /// Blank edit text leaves both the preview and the stored format unchanged.
    /// </summary>
    private void btn_Preview_Click(object sender, EventArgs e)
    {
      string text = this.txt_edit.Text;
      if (string.IsNullOrWhiteSpace(text))
        return;
      this.formatString = this.getFormatString(text);
      this.txt_Preview.Text = this.nowTime.ToString(this.formatString);
    }

    /// <summary>
    /// No blank check here, so Apply with an empty edit box stores an empty format and still closes
    /// with OK.
    /// </summary>
    private void btn_Apply_Click(object sender, EventArgs e)
    {
      string text = this.txt_edit.Text;
      this.formatString = this.getFormatString(text);
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.group_Edit = new RadGroupBox();
      this.txt_edit = new RadTextBox();
      this.group_Preview = new RadGroupBox();
      this.txt_Preview = new RadTextBox();
      this.btn_Year = new RadButton();
      this.btn_Month = new RadButton();
      this.btn_Day = new RadButton();
      this.btn_Hour = new RadButton();
      this.btn_Minute = new RadButton();
      this.btn_Second = new RadButton();
      this.btn_Preview = new RadButton();
      this.btn_Apply = new RadButton();
      this.group_Edit.BeginInit();
      this.group_Edit.SuspendLayout();
      this.txt_edit.BeginInit();
      this.group_Preview.BeginInit();
      this.group_Preview.SuspendLayout();
      this.txt_Preview.BeginInit();
      this.btn_Year.BeginInit();
      this.btn_Month.BeginInit();
      this.btn_Day.BeginInit();
      this.btn_Hour.BeginInit();
      this.btn_Minute.BeginInit();
      this.btn_Second.BeginInit();
      this.btn_Preview.BeginInit();
      this.btn_Apply.BeginInit();
      this.BeginInit();
      this.SuspendLayout();
      this.group_Edit.AccessibleRole = AccessibleRole.Grouping;
      this.group_Edit.Controls.Add((Control) this.txt_edit);
      this.group_Edit.HeaderText = "Edit";
      this.group_Edit.Location = new System.Drawing.Point(3, 12);
      this.group_Edit.Name = "group_Edit";
      this.group_Edit.Size = new System.Drawing.Size(378, 134);
      this.group_Edit.TabIndex = 0;
      this.group_Edit.Text = "Edit";
      this.txt_edit.AcceptsReturn = true;
      this.txt_edit.AutoScroll = true;
      this.txt_edit.AutoSize = false;
      this.txt_edit.Location = new System.Drawing.Point(10, 22);
      this.txt_edit.Multiline = true;
      this.txt_edit.Name = "txt_edit";
      this.txt_edit.Size = new System.Drawing.Size(357, 105);
      this.txt_edit.TabIndex = 0;
      this.txt_edit.ThemeName = "VisualStudio2012Dark";
      this.group_Preview.AccessibleRole = AccessibleRole.Grouping;
      this.group_Preview.Controls.Add((Control) this.txt_Preview);
      this.group_Preview.HeaderText = "Preview";
      this.group_Preview.Location = new System.Drawing.Point(3, 152);
      this.group_Preview.Name = "group_Preview";
      this.group_Preview.Size = new System.Drawing.Size(378, 134);
      this.group_Preview.TabIndex = 1;
      this.group_Preview.Text = "Preview";
      this.txt_Preview.AcceptsReturn = true;
      this.txt_Preview.AutoScroll = true;
      this.txt_Preview.AutoSize = false;
      this.txt_Preview.Location = new System.Drawing.Point(10, 22);
      this.txt_Preview.Multiline = true;
      this.txt_Preview.Name = "txt_Preview";
      this.txt_Preview.ReadOnly = true;
      this.txt_Preview.Size = new System.Drawing.Size(357, 105);
      this.txt_Preview.TabIndex = 0;
      this.txt_Preview.TabStop = false;
      this.txt_Preview.ThemeName = "VisualStudio2012Dark";
      this.btn_Year.Location = new System.Drawing.Point(3, 293);
      this.btn_Year.Name = "btn_Year";
      this.btn_Year.Size = new System.Drawing.Size(51, 24);
      this.btn_Year.TabIndex = 2;
      this.btn_Year.Text = "Year";
      this.btn_Year.Click += new EventHandler(this.btn_Year_Click);
      this.btn_Month.Location = new System.Drawing.Point(60, 293);
      this.btn_Month.Name = "btn_Month";
      this.btn_Month.Size = new System.Drawing.Size(51, 24);
      this.btn_Month.TabIndex = 3;
      this.btn_Month.Text = "Month";
      this.btn_Month.Click += new EventHandler(this.btn_Month_Click);
      this.btn_Day.Location = new System.Drawing.Point(117, 293);
      this.btn_Day.Name = "btn_Day";
      this.btn_Day.Size = new System.Drawing.Size(51, 24);
      this.btn_Day.TabIndex = 4;
      this.btn_Day.Text = "Day";
      this.btn_Day.Click += new EventHandler(this.btn_Day_Click);
      this.btn_Hour.Location = new System.Drawing.Point(3, 324);
      this.btn_Hour.Name = "btn_Hour";
      this.btn_Hour.Size = new System.Drawing.Size(51, 24);
      this.btn_Hour.TabIndex = 5;
      this.btn_Hour.Text = "Hour";
      this.btn_Hour.Click += new EventHandler(this.btn_Hour_Click);
      this.btn_Minute.Location = new System.Drawing.Point(60, 323);
      this.btn_Minute.Name = "btn_Minute";
      this.btn_Minute.Size = new System.Drawing.Size(51, 24);
      this.btn_Minute.TabIndex = 6;
      this.btn_Minute.Text = "Minute";
      this.btn_Minute.Click += new EventHandler(this.btn_Minute_Click);
      this.btn_Second.Location = new System.Drawing.Point(117, 324);
      this.btn_Second.Name = "btn_Second";
      this.btn_Second.Size = new System.Drawing.Size(51, 24);
      this.btn_Second.TabIndex = 7;
      this.btn_Second.Text = "Second";
      this.btn_Second.Click += new EventHandler(this.btn_Second_Click);
      this.btn_Preview.Location = new System.Drawing.Point(174, 293);
      this.btn_Preview.Name = "btn_Preview";
      this.btn_Preview.Size = new System.Drawing.Size(99, 54);
      this.btn_Preview.TabIndex = 8;
      this.btn_Preview.Text = "Preview";
      this.btn_Preview.Click += new EventHandler(this.btn_Preview_Click);
      this.btn_Apply.Location = new System.Drawing.Point(279, 293);
      this.btn_Apply.Name = "btn_Apply";
      this.btn_Apply.Size = new System.Drawing.Size(99, 54);
      this.btn_Apply.TabIndex = 9;
      this.btn_Apply.Text = "Apply";
      this.btn_Apply.Click += new EventHandler(this.btn_Apply_Click);
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(382, 348);
      this.Controls.Add((Control) this.btn_Apply);
      this.Controls.Add((Control) this.btn_Preview);
      this.Controls.Add((Control) this.btn_Second);
      this.Controls.Add((Control) this.btn_Minute);
      this.Controls.Add((Control) this.btn_Hour);
      this.Controls.Add((Control) this.btn_Day);
      this.Controls.Add((Control) this.btn_Month);
      this.Controls.Add((Control) this.btn_Year);
      this.Controls.Add((Control) this.group_Preview);
      this.Controls.Add((Control) this.group_Edit);
      this.Name = nameof (SystemVariableForm);
      this.RootElement.ApplyShapeToControl = true;
      this.ShowIcon = false;
      this.Text = nameof (SystemVariableForm);
      this.group_Edit.EndInit();
      this.group_Edit.ResumeLayout(false);
      this.txt_edit.EndInit();
      this.group_Preview.EndInit();
      this.group_Preview.ResumeLayout(false);
      this.txt_Preview.EndInit();
      this.btn_Year.EndInit();
      this.btn_Month.EndInit();
      this.btn_Day.EndInit();
      this.btn_Hour.EndInit();
      this.btn_Minute.EndInit();
      this.btn_Second.EndInit();
      this.btn_Preview.EndInit();
      this.btn_Apply.EndInit();
      this.EndInit();
      this.ResumeLayout(false);
    }
  }
}
