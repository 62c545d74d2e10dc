/*
 * Shows variables as a tree: a group row at the root, plain variables under it, and array
 * variables as a header row with one child per element. Callers add rows through
 * AddNormalVariableData and AddArrayVariableData into a DataTable bound to the tree, where the
 * "pid" column links each row to its parent's "id". Node formatting draws each row;
 * double-clicking a value opens a detail dialog, and a confirmed change is passed back through the
 * delegate set with SetEditVariableDelegate. A search bar collects matching nodes and steps
 * through them. The window has no frame, so dragging, maximizing and edge resizing are handled by
 * hand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using net.jalbevio.forms;
using net.jalbevio.common;
using net.beltero.WinApis;

namespace net.jalbevio.debugReport
{
    public partial class ShowVariableForm : Form
    {
		DataTable table = new DataTable();
		/// <summary>
		/// Maps a group name to the id of its root row, so each group gets only one root row
		/// however many variables are added to it.
		/// </summary>
		ID_MAP groupID = new ID_MAP();
		/// <summary>
		/// For each group, maps an array variable's name to the id of its header row, which becomes
		/// the parent of every element row of that array.
		/// </summary>
		Dictionary<string, ID_MAP> arrayID = new Dictionary<string, ID_MAP>();
		CommonFunction commonFunction = new CommonFunction();

		const int K_NodeHeight = 15;
		/// <summary>
		/// Next row id. It only ever grows, so ids stay unique and a parent row always has a
		/// smaller id than its children.
		/// </summary>
		int valueInsertIndex = 0;

		public delegate void EditVariableValueDelegate(string variableText, string value);
		/// <summary>
		/// Called after a value is changed in the detail dialog. It may be null, and the call site
		/// allows for that.
		/// </summary>
		EditVariableValueDelegate editVariableText;

		RadToolTip tooltip;
		/// <summary>
		/// Location and size saved just before the form fills the screen, used to restore it
		/// afterwards.
		/// </summary>
		Point oldLocation;
		Size oldSize;
		bool IsMaximized;
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HTCAPTION = 0x2;

		public void SetEditVariableDelegate(EditVariableValueDelegate setFunc)
		{
			editVariableText = setFunc;
		}

		/// <summary>
		/// Example on an empty table, ("G", "A", "1"): a group row with id 0 and null pid, then row
		/// id 1 with pid 0 holding the value. A blank variableName creates only the group row.
		/// </summary>
		public void AddNormalVariableData(string groupName, string variableName, string varableValue)
		{
			if (!groupID.ContainsKey(groupName))
			{
				groupID.Add(groupName, valueInsertIndex);
				table.Rows.Add(valueInsertIndex++, null, groupName, "", null);
			}

			int pID = groupID[groupName];
			if (String.IsNullOrWhiteSpace(variableName))
				return;
			table.Rows.Add(valueInsertIndex++, pID, groupName, variableName,
				new VariableDisplayProperty(variableName, varableValue, -1));
		}

		/// <summary>
		/// Example: after the group row (id 0), ("G", "V", "x", 2) adds header row 1 with pid 0,
		/// then element row 2 with pid 1 and index 2. Passing index -1 creates only the group and
		/// header rows.
		/// </summary>
		public void AddArrayVariableData(string groupName, string variableName, string varableValue, int index)
		{
			if (!groupID.ContainsKey(groupName))
			{
				groupID.Add(groupName, valueInsertIndex);
				table.Rows.Add(valueInsertIndex++, null, groupName, "", null);
			}

			// The group row is created before this check, so an empty group still shows in the
			// tree.
			if (String.IsNullOrWhiteSpace(variableName))
				return;

			if (!arrayID.ContainsKey(groupName))
			{
				arrayID.Add(groupName, new ID_MAP(variableName, valueInsertIndex));
				table.Rows.Add(valueInsertIndex++, groupID[groupName], groupName, variableName, null);
			}

			if (!arrayID[groupName].ContainsKey(variableName))
			{
				arrayID[groupName].Add(variableName, valueInsertIndex);
				table.Rows.Add(valueInsertIndex++, groupID[groupName], groupName, variableName, null);
			}

			// An index of -1 registers the array header without adding an element row.
			if (index == -1)
				return;

			int cID = arrayID[groupName][variableName];
			table.Rows.Add(valueInsertIndex++, cID, groupName, variableName,
				new VariableDisplayProperty(variableName, varableValue, index));
		}


		/// <summary>
		/// Fills nine groups GROUP_1 to GROUP_9, each with one plain variable, then adds elements 1
		/// to 49 of array VAR_6 under GROUP_1.
		/// </summary>
		public void AddTestData()
        {
            for (int i = 1; i < 10; i++)
            {
                string sGrp = string.Format("GROUP_{0}", i);
                string sVar = string.Format("VAR_{0}", i);
                string sVal = string.Format("VALUE_{0}", i);
                AddNormalVariableData(sGrp, sVar, sVal);
            }

            for (int c = 1; c < 50; c++)
            {
                string sVal = string.Format("VALUE_{0}", c);
                AddArrayVariableData("GROUP_1", "VAR_6", sVal, c);
            }
        }

		public void SetTreeExpandAll()
		{
			radTreeView1.ExpandAll();
		}

		public ShowVariableForm()
		{
			InitializeComponent();

			radButton_resume.Image = (Image)CommonResources.GetCommonResources.GetResources("resumeBtn");
			radButton_max.Image = (Image)CommonResources.GetCommonResources.GetResources("maxBtn");

			radButton_find.Image = (Image)CommonResources.GetCommonResources.GetResources("searchBtn");
			radButton_prev.Image = (Image)CommonResources.GetCommonResources.GetResources("searchPrevBtn");
			radButton_next.Image = (Image)CommonResources.GetCommonResources.GetResources("searchNextBtn");

			comboBox_searchArea.SelectedIndex = 0;

			// Reading Handle here forces the window handle to be created before the form is shown.
			WinApi.SetForegroundWindow(this.Handle);
			WinApi.SetTopMost(this.Handle);

			// The columns are set up before DataSource is assigned, so the binding sees the id,
			// pid and value members it is told to use.
			table.Columns.Add("id", typeof(string));
			table.Columns.Add("pid", typeof(string));
			table.Columns.Add("group", typeof(string));
			table.Columns.Add("name", typeof(string));
			table.Columns.Add("value", typeof(VariableDisplayProperty));

			// Self-reference binding: a row becomes a child of the row whose id equals its pid,
			// and rows with a null pid become root nodes.
			radTreeView1.ChildMember = "id";
			radTreeView1.ParentMember = "pid";
			radTreeView1.DisplayMember = "value";
			radTreeView1.DataSource = table;

			radTreeView1.NodeFormatting += RadTreeView1_NodeFormatting;

			radTreeView1.NodeMouseHover += RadTreeView1_NodeMouseHover;
			radTreeView1.NodeMouseLeave += RadTreeView1_NodeMouseLeave;
			radTreeView1.NodeMouseDoubleClick += RadTreeView1_NodeMouseDoubleClick;
			radTreeView1.EditorRequired += RadTreeView1_EditorRequired;
			radTreeView1.EditorInitialized += RadTreeView1_EditorInitialized;
			radTreeView1.Editing += RadTreeView1_Editing;
			radTreeView1.ValueChanging += RadTreeView1_ValueChanging;
			radTreeView1.ItemHeight = radTreeView1.Font.Height;
			radTreeView1.SpacingBetweenNodes = 1;
			radTreeView1.AllowAdd = false;
			radTreeView1.AllowRemove = false;
			radTreeView1.ExpandAnimation = ExpandAnimation.Expand;
		}

		/// <summary>
		/// Group and array header rows hold DBNull in "value", so the cast below throws for them
		/// and the empty catch swallows it, leaving double-clicks on those nodes without effect.
		/// </summary>
		private void RadTreeView1_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
		{
			DataRowView var = (DataRowView)e.Node.DataBoundItem;
			string group = (string)var["group"];
			string name = (string)var["name"];
			object value = var["value"];

			string name_idx = name;

			try
			{
				// Element rows get their index in the reference, e.g. group "G", name "V", index 3
				// becomes "{{G.V(3)}}". Plain variables use just "{{G.V}}".
				if (((VariableDisplayProperty)value).VariableIndex != -1)
					name_idx = string.Format("{0}({1})", name, ((VariableDisplayProperty)value).VariableIndex);

				VariableDetailForm vDF = new VariableDetailForm(group, name, value.ToString(), ((VariableDisplayProperty)value).VariableIndex);

				// The stored value and the callback are updated only when the dialog closes with
				// Cancel and reports a change.
				if (vDF.ShowDialog(this) == DialogResult.Cancel)
				{
					if (!vDF.IsValueChanged)
						return;

					((VariableDisplayProperty)value).Value = vDF.GetValueText;
					// Refresh redraws the tree so the node shows the new value without rebinding.
					this.Refresh();
					string variableText = "{{" + string.Format("{0}.{1}", group, name_idx) + "}}";
					editVariableText?.Invoke(variableText, vDF.GetValueText);
				}
			}
			catch { }
		}

		private void RadTreeView1_NodeMouseLeave(object sender, RadTreeViewEventArgs e)
		{
			if (tooltip != null)
				tooltip.Dispose();
		}

		private void RadTreeView1_NodeMouseHover(object sender, RadTreeViewEventArgs e)
		{
			DataRowView var = (DataRowView)e.Node.DataBoundItem;
			object value = var["value"];

			//  40자 indent 
			string tipString = commonFunction.GetNewLineString(value.ToString(), 40, 5, "Double-click to see more details...");

			// A new tooltip is made on every hover and disposed on node leave. The field holds
			// only the latest one.
			tooltip = new RadToolTip();
			tooltip.RemoveAll();
			tooltip.OwnerDraw = true;
			tooltip.Draw += commonFunction.Tooltip_Draw;
			tooltip.BackColor = CommonVariable.colorTooltipBack;
			tooltip.ForeColor = CommonVariable.colorTooltipFont;
			tooltip.Show(tipString, Cursor.Position.X, Cursor.Position.Y - Cursor.Size.Height / 2);
		}

		private void RadTreeView1_EditorRequired(object sender, TreeNodeEditorRequiredEventArgs e)
		{
			// Rows without a value (groups and array headers) get no editor type set here.
			if (e.Node.Value == DBNull.Value)
				return;

			var value = (VariableDisplayProperty)e.Node.Value;
			if (value != null)
				e.EditorType = typeof(TreeViewTextBoxEditor);
		}

		private void RadTreeView1_EditorInitialized(object sender, TreeNodeEditorInitializedEventArgs e)
		{
			TreeViewTextBoxEditor editor = e.Editor as TreeViewTextBoxEditor;
			if (editor != null)
			{
				TreeViewTextBoxEditor textbox = (TreeViewTextBoxEditor)editor.Value;
			}
		}

		private void RadTreeView1_Editing(object sender, TreeNodeEditingEventArgs e)
		{
			// Cancels editing on any node whose value isn't a VariableDisplayProperty, so group
			// and header names can't be edited in place.
			if (!(e.Node.Value is VariableDisplayProperty))
				e.Cancel = true;
		}

		private void RadTreeView1_ValueChanging(object sender, TreeNodeValueChangingEventArgs e)
		{
			// The edited text is written into the existing object, and that same object is passed
			// on as the new value. This keeps the "value" column holding a VariableDisplayProperty
			// and not a bare string.
			VariableDisplayProperty value = (VariableDisplayProperty)e.OldValue;
			value.Value = e.NewValue;

			e.NewValue = value;
		}
		/// <summary>
		/// Treats "\r\n", "\r" and "\n" all as line breaks. Example: "x\r\ny" gives true with
		/// firstLine "x". A single line or empty text gives false with firstLine "".
		/// </summary>
		bool CheckMultiLines(string text, out string firstLine)
		{
			bool ret = false;
			firstLine = "";
			if (String.IsNullOrEmpty(text))
			{
				return false;
			}
			text = text.Replace("\r\n", "__NEW_LINE__");
			text = text.Replace("\r", "__NEW_LINE__");
			string[] lines = text.Replace("\n", "__NEW_LINE__").Split(new string[] { "__NEW_LINE__" }, StringSplitOptions.None);

			if (lines.Length > 1)
			{
				ret = true;
				firstLine = lines[0];
			}
			return ret;
		}

		private void RadTreeView1_NodeFormatting(object sender, TreeNodeFormattingEventArgs args)
		{
			DataRowView var = (DataRowView)args.Node.DataBoundItem;

			string group = (string)var["group"];
			string name = (string)var["name"];
			object value = var["value"];

			if (value != DBNull.Value)
			{
				// A node element with four children gets an extra label at index 3 for the name or
				// index prefix. Value rows then have five children.
				if (args.NodeElement.Children.Count == 4)
				{
					LightVisualElement descriptionElement = new LightVisualElement();
					descriptionElement.StretchHorizontally = false;
					descriptionElement.Font = ((LightVisualElement)args.NodeElement.Children[3]).Font;
					descriptionElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
					args.NodeElement.Children.Insert(3, descriptionElement);
				}

				string varName = String.Empty;
				// Array elements show a red "(index):  " prefix, plain variables a purple "name:
				// " prefix.
				if (((VariableDisplayProperty)value).VariableIndex != -1)
				{
					varName = string.Format("({0}):  ", ((VariableDisplayProperty)value).VariableIndex);
					((LightVisualElement)args.NodeElement.Children[3]).ForeColor = Color.Red;
				}
				else
				{
					if (!String.IsNullOrWhiteSpace(name))
					{
						varName = name + ":  ";
					}
					((LightVisualElement)args.NodeElement.Children[3]).ForeColor = Color.Purple;
				}

				((LightVisualElement)args.NodeElement.Children[3]).Text = varName;
				args.NodeElement.ContentElement.ForeColor = Color.Blue;
				args.NodeElement.ContentElement.Text = value.ToString();

				// A multi-line value shows only its first line plus "...", e.g. "a\nb" shows as
				// "a...". Double-click shows the full text.
				string sub;
				if (CheckMultiLines(value.ToString(), out sub))
					args.NodeElement.ContentElement.Text = sub + "...";
			}
			else
			{
				// A node element that got the extra label while formatting a value row loses it
				// here when it formats a group or header row, so those rows don't show a stray
				// prefix.
				if (((RadTreeViewNodeElement)args.NodeElement).Children.Count == 5)
				{
					((RadTreeViewNodeElement)args.NodeElement).Children.RemoveAt(3);
				}

				// Array header rows carry a name but no value, so they show as "name(Array)".
				// Group rows have an empty name and show the group name.
				if (!String.IsNullOrWhiteSpace(name))
				{
					args.NodeElement.ContentElement.ForeColor = Color.Purple;
					args.NodeElement.ContentElement.Text = name + "(Array)";
				}
				else
					args.NodeElement.ContentElement.Text = group;
			}
		}

		private void radButton_max_Click(object sender, EventArgs e)
		{
			if (!IsMaximized)
			{
				oldLocation = this.Location;
				oldSize = this.Size;

				// Fills the working area of the screen that contains the form's current top-left
				// corner.
				this.Location = Screen.GetWorkingArea(this.Location).Location;
				this.Height = Screen.GetWorkingArea(this.Location).Height;
				this.Width = Screen.GetWorkingArea(this.Location).Width;

				IsMaximized = true;
				radButton_max.Image = (Image)CommonResources.GetCommonResources.GetResources("maxBeforeBtn");
			}
			else
			{
				this.Location = oldLocation;
				this.Size = oldSize;

				IsMaximized = false;
				radButton_max.Image = (Image)CommonResources.GetCommonResources.GetResources("maxBtn");
			}
		}

		private void radButton_resume_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		[DllImport("User32.dll")]
		public static extern bool ReleaseCapture();

		[DllImport("User32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		private void ShowVariableForm_Load(object sender, EventArgs e)
		{
			foreach (Control c in radPanel_top.Controls)
			{
				if (!(c is Button))
					c.MouseDown += OnMouseDown;
			}

			radLabel_title.MouseDown += OnMouseDown;
		}

		/// <summary>
		/// A left double-click toggles maximize. A single press starts a native window move, as if
		/// the press were on a title bar.
		/// </summary>
		void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (e.Clicks == 2)
				{
					radButton_max_Click(null, null);
				}
				else
				{
					// Releasing capture first lets the sent WM_NCLBUTTONDOWN with HTCAPTION start
					// the system move loop. SendMessage returns only when that drag ends.
					ReleaseCapture();
					SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);

					// Dragging a maximized form off its working-area origin restores the saved
					// size and clears the flag. The form keeps the spot it was dropped at and is
					// not moved back to oldLocation.
					if (IsMaximized)
					{
						if (this.Location != Screen.GetWorkingArea(this.Location).Location)
						{
							this.Size = oldSize;
							IsMaximized = false;
							radButton_max.Image = (Image)CommonResources.GetCommonResources.GetResources("maxBtn");
						}
					}
				}
			}
		}


		const UInt32 HTTOPLEFT = 13;
		const UInt32 HTTOPRIGHT = 14;
		const UInt32 HTBOTTOMLEFT = 16;
		const UInt32 HTBOTTOMRIGHT = 17;

		/// <summary>
		/// Makes the frameless form resizable. Hit tests within K_NodeHeight (15) pixels of an edge
		/// report a border or corner, with corners checked first. Example: form at X 100 with width
		/// 824 gives rightPos 924, so a cursor at X 910 near the top reports top-right. IsMirrored
		/// swaps left and right for right-to-left layouts.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_NCHITTEST = 0x84;

			if (m.Msg == WM_NCHITTEST)
			{
				Point cusPos = Cursor.Position;
				Point formPos = Location;
				int rightPos = formPos.X + Width;
				int bottomPos = formPos.Y + Height;

				// 우측상단
				if ((cusPos.X >= rightPos - K_NodeHeight) && (cusPos.Y <= formPos.Y + K_NodeHeight))
				{
					m.Result = (IntPtr)(IsMirrored ? HTTOPLEFT : HTTOPRIGHT);
					return;
				}
				// 좌측상단
				else if ((cusPos.X <= formPos.X + K_NodeHeight) && (cusPos.Y <= formPos.Y + K_NodeHeight))
				{
					m.Result = (IntPtr)(IsMirrored ? HTTOPRIGHT : HTTOPLEFT);
					return;

				}
				// 우측하단
				else if ((cusPos.X >= rightPos - K_NodeHeight) && (cusPos.Y >= bottomPos - K_NodeHeight))
				{
					m.Result = (IntPtr)(IsMirrored ? HTBOTTOMLEFT : HTBOTTOMRIGHT);
					return;
				}
				// 좌측하단
				else if ((cusPos.X <= formPos.X + K_NodeHeight) && (cusPos.Y >= bottomPos - K_NodeHeight))
				{
					m.Result = (IntPtr)(IsMirrored ? HTBOTTOMRIGHT : HTBOTTOMLEFT);
					return;
				}

				// 상단 테두리
				else if (cusPos.Y <= formPos.Y + K_NodeHeight)
				{
					// Standard hit-test codes: 12 is HTTOP, 10 HTLEFT, 11 HTRIGHT and 15 HTBOTTOM.
					m.Result = (IntPtr)(12);
					return;
				}
				// 좌측 테투리
				else if (cusPos.X <= formPos.X + K_NodeHeight)
				{
					m.Result = (IntPtr)(10);
					return;
				}
				// 우측 테두리
				else if (cusPos.X >= rightPos - K_NodeHeight)
				{
					m.Result = (IntPtr)(11);
					return;
				}
				// 하단 테두리
				else if (cusPos.Y >= bottomPos - K_NodeHeight)
				{
					m.Result = (IntPtr)(15);
					return;
				}
			}
			base.WndProc(ref m);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// turn on WS_BORDER
				CreateParams cp = base.CreateParams;
				cp.Style |= 0x00800000;
				return cp;
			}
		}

		/// <summary>
		/// Example: ("Step 2", "Click") sets "View Variables - Breakpoint | Step 2 - Click".
		/// </summary>
		public void SetTitle(string stepString, string operationString)
		{
			radLabel_title.Text = string.Format("View Variables - Breakpoint | {0} - {1}", stepString, operationString);
		}

		private void radLabel_title_MouseHover(object sender, EventArgs e)
		{
			var strTitle = radLabel_title.Text;
			string tipString = commonFunction.GetNewLineString(strTitle, 100, 5, "");

			tooltip = new RadToolTip();
			tooltip.RemoveAll();
			tooltip.OwnerDraw = true;
			tooltip.Draw += commonFunction.Tooltip_Draw;
			tooltip.BackColor = CommonVariable.colorTooltipBack;
			tooltip.ForeColor = CommonVariable.colorTooltipFont;
			tooltip.Show(tipString, Cursor.Position.X, Cursor.Position.Y - Cursor.Size.Height / 2);
		}

		private void radLabel_title_MouseLeave(object sender, EventArgs e)
		{
			if (tooltip != null)
				tooltip.Dispose();
		}

		/// <summary>
		/// Nodes found by the last search, in tree order, and the position of the one currently
		/// selected.
		/// </summary>
		List<RadTreeNode> searchList;
		int searchNodeIndex = 0;
		/// <summary>
		/// Walks two levels below each group. Array headers are searched through their elements
		/// only, so header and group nodes never appear in the results. A blank search text clears
		/// the result label and the list.
		/// </summary>
		private void radButton_find_Click(object sender, EventArgs e)
		{
			string searchArea = comboBox_searchArea.Text;
			string scanText = radTextBox_searchText.Text;
			if (String.IsNullOrWhiteSpace(scanText))
			{
				radLabel_searchResult.Text = "";
				if (searchList != null) searchList.Clear();
				return;
			}
			if (searchList != null) searchList.Clear();
			else searchList = new List<RadTreeNode>();

			// Matching ignores case: both the search text and the node text are lowercased before
			// Contains.
			scanText = scanText.ToLower();
			searchNodeIndex = 0;

			foreach (RadTreeNode groupNode in radTreeView1.Nodes)
			{
				foreach (var node in groupNode.Nodes)
				{
					// Array
					if (node.Nodes.Count > 0)
					{
						foreach (var childNode in node.Nodes)
						{
							SearchProc(childNode, scanText, searchArea);
						}
					}
					// Non-Array
					else
					{
						SearchProc(node, scanText, searchArea);
					}
				}
			}

			// Keeps the selected match highlighted when focus moves to the search controls.
			radTreeView1.HideSelection = false;

			if (searchList == null || searchList.Count < 1)
			{
				radLabel_searchResult.Text = "No results found";
				return;
			}

			radLabel_searchResult.Text = "Search results : " + searchList.Count;

			SelectNode(searchList[searchNodeIndex]);
		}
		private void SelectNode(RadTreeNode search)
		{
			// Invoke runs the selection on the UI thread. Called from that thread, it runs at once
			// and waits for completion.
			this.Invoke(new MethodInvoker(delegate ()
			{
				radTreeView1.SelectedNode = search;
				search.Selected = true;
				search.EnsureVisible();
				return;
			}));
		}

		bool SearchByName(RadTreeNode node, string scanText)
		{
			if (node.Value is VariableDisplayProperty && ((VariableDisplayProperty)node.Value).Name.ToLower().Contains(scanText))
			{
				searchList.Add(node);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Uses the value's ToString, so the match is against the displayed value text. Blank
		/// values never match.
		/// </summary>
		bool SearchByValue(RadTreeNode node, string scanText)
		{
			if (String.IsNullOrWhiteSpace(node.Value.ToString()))
				return false;

			if ((node.Value.ToString().ToLower().Contains(scanText)))
			{
				searchList.Add(node);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The mode comes from the combo text: "Name" matches names only. "All" tries the name
		/// first and falls back to the value, so a node is added at most once. Anything else,
		/// including "Value", matches values only.
		/// </summary>
		void SearchProc(RadTreeNode node, string scanText, string searchType)
		{
			if (searchType.Contains("Name"))
			{
				SearchByName(node, scanText);
			}
			else if (searchType.Contains("All"))
			{
				if (SearchByName(node, scanText))
					return;
				SearchByValue(node, scanText);
			}
			else
			{
				SearchByValue(node, scanText);
			}
		}

		private void radButton_prev_Click(object sender, EventArgs e)
		{
			if (searchList == null || searchList.Count < 1) return;

			// Wraps around: with 3 results, going back from index 0 selects index 2.
			if (--searchNodeIndex < 0)
				searchNodeIndex = searchList.Count - 1;

			RadTreeNode node = searchList[searchNodeIndex];

			SelectNode(node);
		}

		private void radButton_next_Click(object sender, EventArgs e)
		{
			if (searchList == null || searchList.Count < 1) return;

			// Wraps around: with 3 results, going forward from index 2 selects index 0.
			if (++searchNodeIndex >= searchList.Count)
				searchNodeIndex = 0;

			RadTreeNode node = searchList[searchNodeIndex];

			SelectNode(node);
		}

		private void radTextBox_searchText_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				// Selects the whole text before searching, so typing right away replaces it with a
				// new search term.
				radTextBox_searchText.SelectAll();
				radButton_find_Click(null, null);
			}
		}
	}
}
