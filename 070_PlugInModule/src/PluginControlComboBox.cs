/*
 * Builds one argument row from a label, a drop-down list, a checkbox panel and a help button, all
 * created in InitializeComponent. Setting argumentType shows or hides the checkbox panel, and that
 * panel's VisibleChanged handler, like toggling the checkbox, enables or disables the label and
 * list. The constructor stores its default value so that hiding the control can re-apply it, clear
 * the checkbox and strip extra controls from the list's panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonComponent;
using Newtonsoft.Json.Linq;

namespace PlugInModule
{
	public partial class PluginControlComboBox : UserControl
	{
		private PluginControlComboBox.ArgumentType _argumentType;

		/// <summary>
		/// Kept so that the reset on hide can restore the same selection the constructor applied.
		/// </summary>
		private object _defaultValue = null;

		private bool _isExclusiveType = false;

		public event PluginControlComboBox.UseOptionCheckboxClicked useOptionCheckboxClicked;

		[Category("ArgumentType")]
		public PluginControlComboBox.ArgumentType argumentType
		{
			get
			{
				return _argumentType;
			}
			set
			{
				this._argumentType = value;
				// Changing pnl_UseOption.Visible lets pnl_UseOption_VisibleChanged recompute
				// whether the label and list are enabled.
				if (value == PluginControlComboBox.ArgumentType.option)
				{
					pnl_UseOption.Visible = true;
				}
				else
				{
					pnl_UseOption.Visible = false;
				}
			}
		}

		private string regexValidationString = "";

		private string helpString = "";

		private int helpDisplayMilliseconds = 10000;

		public PluginControlComboBox(object defaultValue)
			: base()
		{
			InitializeComponent();

			_defaultValue = defaultValue;
			// Must follow InitializeComponent, because it writes to ssComboBox1.
			setDefaultValue(defaultValue);
		}

		private void setDefaultValue(object defaultValue)
		{
			// A JArray or JValue selects its text. A null clears the selection, and any other type
			// leaves it unchanged.
			if (defaultValue == null)
			{
				ssComboBox1.SelectedItem = null;
			}
			else if (defaultValue.GetType() == typeof(JArray))
			{
				// JSON 配列のとき
				JArray arrayValue = (JArray)defaultValue;
				if (arrayValue != null)
				{
					// choices（リスト一覧）を一回セットする件
					bool isFirst = true;
					// Only the first JValue element is selected, so for ["a","b"] the selection is
					// "a"; nested arrays or objects are skipped.
					foreach(JToken token in arrayValue)
					{
						JValue value = token as JValue;
						if (value != null)
						{
							if (isFirst)
							{
								ssComboBox1.SelectedItem = value.ToString();
								isFirst = false;
							}
						}
					}
				}
			}
			else if (defaultValue.GetType() == typeof(JValue))
			{
				ssComboBox1.SelectedItem = ((JValue)defaultValue).ToString();
			}
		}

		public bool isExclusiveType
		{
			get
			{
				return _isExclusiveType;
			}
			set
			{
				this._isExclusiveType = value;
			}
		}

		/// <summary>
		/// Sets all three checkbox settings together: the group name, the parent control, and the
		/// exclusive option-button type.
		/// </summary>
		public void setExclusiveGroup(string groupName, Control parentControl)
		{
			chk_UseOption.GroupName = groupName;
			chk_UseOption.ParentControl = parentControl;
			chk_UseOption.OptionButton = SSCheckBox.OptionButtonType.exclusive;
		}
		
		private void btn_Help_Click(object sender, EventArgs e)
		{
			ToolTip toolTip = new ToolTip();
			toolTip.InitialDelay = 0;
			toolTip.AutomaticDelay = 0;
			toolTip.AutoPopDelay = 0;
			toolTip.ReshowDelay = 0;
			// A new ToolTip is made on each click and shows helpString for
			// helpDisplayMilliseconds, 10000 ms by default.
			toolTip.Show(helpString, btn_Help, helpDisplayMilliseconds);
		}

		public void setName(string name)
		{
			lbl_Name.Text = name;
		}

		public void setHelpStrging(string help)
		{
			helpString = help;
			// Null, empty or whitespace-only help gives the label no tooltip. Otherwise the
			// label's tooltip stays up to 100000 ms.
			if(helpString != null && !string.IsNullOrEmpty(helpString.Trim()))
			{
				ToolTip toolTip = new ToolTip();
				toolTip.InitialDelay = 0;
				toolTip.AutoPopDelay = 100000;
				toolTip.SetToolTip(lbl_Name, helpString);
			}
		}

		private void pnl_UseOption_VisibleChanged(object sender, EventArgs e)
		{
			// While the checkbox is shown, the label and list are enabled only when it is checked.
			if (pnl_UseOption.Visible)
			{
				// リドゥ用
				if (chk_UseOption.Checked)
				{
					pnl_Text.Enabled = true;
					pnl_Label.Enabled = true;
				}
				else
				{
					pnl_Text.Enabled = false;
					pnl_Label.Enabled = false;
				}
			}
			else
			{
				// Without the checkbox panel shown, as for a parameter, the row is enabled
				// whatever the checkbox state is.
				pnl_Text.Enabled = true;
				pnl_Label.Enabled = true;
			}
		}

		private void chk_UseOption_CheckedChanged(object sender, EventArgs e)
		{
			pnl_Text.Enabled = chk_UseOption.Checked;
			pnl_Label.Enabled = chk_UseOption.Checked;
			if (useOptionCheckboxClicked != null)
			{
				// The label text set through setName is passed as the option name.
				useOptionCheckboxClicked(lbl_Name.Text, chk_UseOption.Checked);
			}
		}

		public bool isUseOption()
		{
			return chk_UseOption.Checked;
		}

		#region "DataGridViewのDeleteで参照が残る仕様対応"
		/// <summary>
		/// 一度削除したものを、再度ドラッグアンドドロップで戻したときに、参照が残っていて参照エラーになる。socketIOはじめ３つのプラグインで発生
		/// </summary>
		private void PluginControlComboBox_VisibleChanged(object sender, EventArgs e)
		{
			// Only hiding the row itself resets it; a hidden parent (another tab shown) keeps it.
			if (!this.Visible && (this.Parent == null || this.Parent.Visible))
			{
				// Unchecking raises chk_UseOption_CheckedChanged if the box was checked, which
				// disables the row and notifies subscribers.
				chk_UseOption.Checked = false;

				// Controls are gathered first and removed afterwards, so pnl_Text.Controls is not
				// changed while it is being enumerated.
				List<Control> controlList = new List<Control>();

				foreach (Control ctl in pnl_Text.Controls)
				{
					if (ctl != ssComboBox1)
					{
						controlList.Add(ctl);
					}
				}

				foreach (Control ctl in controlList)
				{
					pnl_Text.Controls.Remove(ctl);
				}

				setDefaultValue(_defaultValue);

				pnl_Help.Visible = false;
			}
		}
		#endregion

		public enum ArgumentType{
			parameter,
			option
		}

		public delegate void UseOptionCheckboxClicked(string optionName, bool isChecked);
	}
}
