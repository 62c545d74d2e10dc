// Stand-in for Telerik RadControls for WinForms: the Rad controls, each derived from the matching WinForms control.
// Purely visual settings (ThemeName, shapes, element styling) are stored only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : EventArgs { public StateChangedEventArgs(ToggleState state) { ToggleState = state; } public ToggleState ToggleState { get; } }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);
    public enum MaskType { None, Standard, Regex, EMail, IP, Numeric, DateTime }

    /// <summary>Shows a grey hint over an empty, unfocused text box (Telerik's NullText).</summary>
    internal class NullTextHint
    {
        readonly Control box; readonly Label label = new Label { ForeColor = SystemColors.GrayText, AutoSize = true, Location = new Point(1, 1), Visible = false };
        public NullTextHint(Control box)
        {
            this.box = box; box.Controls.Add(label);
            label.Click += (s, e) => box.Focus();
            box.TextChanged += (s, e) => Update(); box.GotFocus += (s, e) => Update(); box.LostFocus += (s, e) => Update();
        }
        public string Text { get { return label.Text; } set { label.Text = value; Update(); } }
        void Update() { label.Font = box.Font; label.Visible = box.Text.Length == 0 && !box.Focused && !string.IsNullOrEmpty(label.Text); }
    }

    public class RadTextBoxItem : RadElement
    {
        public RadTextBoxItem(Control box) { owner = box; }
        public override string Text { get { return owner.Text; } set { owner.Text = value; } }
        public int SelectionStart
        {
            get { return owner is TextBoxBase t ? t.SelectionStart : ((ComboBox)owner).SelectionStart; }
            set { if (owner is TextBoxBase t) t.SelectionStart = value; else ((ComboBox)owner).SelectionStart = value; }
        }
    }
    public class RadTextBoxElement : LightVisualElement
    {
        public RadTextBoxElement(Control box) : base(new FillPrimitive(), new RadTextBoxItem(box), new BorderPrimitive()) { }
        public RadTextBoxItem TextBoxItem { get { return (RadTextBoxItem)Children[1]; } }
        public BorderPrimitive Border { get { return (BorderPrimitive)Children[2]; } }
    }

    public class RadTextBox : TextBox, RadControl, ISupportInitialize
    {
        readonly NullTextHint hint;
        public RadTextBox() { hint = new NullTextHint(this); TextBoxElement = new RadTextBoxElement(this); RootElement = new RootRadElement(TextBoxElement); }
        public RadTextBoxElement TextBoxElement { get; }
        public RootRadElement RootElement { get; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        public string NullText { get { return hint.Text; } set { hint.Text = value; } }
        public bool AutoScroll { get; set; }
        public BorderBoxStyle BorderBoxStyle { get { return TextBoxElement.Border.BoxStyle; } set { TextBoxElement.Border.BoxStyle = value; } }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class RadTextBoxControl : RadTextBox { }
    public class RadTokenizedTextItem { internal RadTokenizedTextItem(string text) { Text = text; } public string Text { get; } }
    public class RadAutoCompleteBox : RadTextBox
    {
        /// <summary>The tokens typed into the box, separated by ';'.</summary>
        public List<RadTokenizedTextItem> Items
        {
            get { return Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => new RadTokenizedTextItem(t.Trim())).ToList(); }
        }
    }

    public class RadMaskedEditBoxElement : LightVisualElement
    {
        public BorderPrimitive Border { get; } = new BorderPrimitive();
    }
    public class RadMaskedEditBox : MaskedTextBox, RadControl, ISupportInitialize
    {
        readonly NullTextHint hint;
        public RadMaskedEditBox() { hint = new NullTextHint(this); }
        public MaskType MaskType { get; set; }
        public string NullText { get { return hint.Text; } set { hint.Text = value; } }
        public RadMaskedEditBoxElement MaskedEditBoxElement { get; } = new RadMaskedEditBoxElement();
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, RadControl, ISupportInitialize
    {
        public RadButton()
        {
            ButtonElement = new RadButtonElement().Own<RadButtonElement>(this);
            ButtonElement.Children[0].owner = ButtonElement.Children[1].Children[1].owner = this;
            RootElement = new RootRadElement(ButtonElement);
        }
        public RadButtonElement ButtonElement { get; }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public RootRadElement RootElement { get; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, RadControl, ISupportInitialize
    {
        public RadLabel()
        {
            var e = new RadLabelElement().Own<RadLabelElement>(this);
            e.Children[0].owner = e.Children[2].Children[1].owner = this;
            RootElement = new RootRadElement(e);
            AutoSize = true;
        }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public RootRadElement RootElement { get; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, RadControl, ISupportInitialize
    {
        public RadPanel()
        {
            var e = new RadPanelElement().Own<RadPanelElement>(this);
            e.Children[0].owner = this;
            RootElement = new RootRadElement(e);
        }
        public RootRadElement RootElement { get; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        public bool NotifyStyleChanges { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, RadControl, ISupportInitialize
    {
        public RadCheckBox() { RootElement = new RootRadElement(new RadCheckBoxElement().Own<RadCheckBoxElement>(this)); }
        public RootRadElement RootElement { get; }
        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }
        public bool ReadOnly { get { return !AutoCheck; } set { AutoCheck = !value; } }
        public SizeMode SizeMode { get; set; }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public ToggleState ToggleState { get { return Checked ? ToggleState.On : ToggleState.Off; } set { Checked = value == ToggleState.On; } }
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState)); }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, RadControl, ISupportInitialize
    {
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value == CheckState.Checked; } }
        public ToggleState ToggleState { get { return Checked ? ToggleState.On : ToggleState.Off; } set { Checked = value == ToggleState.On; } }
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState)); }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadToggleSwitch : CheckBox, RadControl, ISupportInitialize
    {
        public RadToggleSwitch() { Appearance = Appearance.Button; }
        public bool Value { get { return Checked; } set { Checked = value; } }
        public event EventHandler ValueChanged;
        protected override void OnCheckedChanged(EventArgs e) { Text = Checked ? "ON" : "OFF"; base.OnCheckedChanged(e); ValueChanged?.Invoke(this, e); }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    public class RadGroupBox : GroupBox, RadControl, ISupportInitialize
    {
        public new RadAutoSizeMode AutoSizeMode
        {
            get { return base.AutoSizeMode == System.Windows.Forms.AutoSizeMode.GrowAndShrink ? RadAutoSizeMode.WrapAroundChildren : RadAutoSizeMode.FitToAvailableSize; }
            set { base.AutoSizeMode = value == RadAutoSizeMode.WrapAroundChildren ? System.Windows.Forms.AutoSizeMode.GrowAndShrink : System.Windows.Forms.AutoSizeMode.GrowOnly; }
        }
        Panel container;
        /// <summary>The inner panel that holds the box's content (made on first use).</summary>
        public Panel PanelContainer { get { if (container == null) { container = new Panel { Dock = DockStyle.Fill }; Controls.Add(container); } return container; } }
        public string HeaderText { get { return Text; } set { Text = value; } }
        public ElementShape HeaderShape { get; set; } = new ElementShape();
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CollapsiblePanelControlsContainer : Panel { }
    public class RadCollapsiblePanel : Panel, RadControl, ISupportInitialize
    {
        readonly Button header = new Button { Dock = DockStyle.Top, Height = 22, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
        bool expanded = true; int expandedHeight;
        public RadCollapsiblePanel()
        {
            PanelContainer = new CollapsiblePanelControlsContainer { Dock = DockStyle.Fill };
            Controls.Add(PanelContainer); Controls.Add(header);
            header.Click += (s, e) => IsExpanded = !IsExpanded;
        }
        public CollapsiblePanelControlsContainer PanelContainer { get; }
        public string HeaderText { get { return header.Text; } set { header.Text = value; } }
        public bool IsExpanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                if (value) { Height = expandedHeight; Expanded?.Invoke(this, EventArgs.Empty); }
                else { expandedHeight = Height; Height = header.Height; Collapsed?.Invoke(this, EventArgs.Empty); }
            }
        }
        public event EventHandler Expanded, Collapsed;
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() { return Text; }
    }
    public class RadListDataItemCollection : IEnumerable<RadListDataItem>
    {
        readonly ComboBox.ObjectCollection items;
        internal RadListDataItemCollection(ComboBox.ObjectCollection items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public RadListDataItem this[int index] { get { return (RadListDataItem)items[index]; } }
        public void Add(RadListDataItem item) { items.Add(item); }
        public void Add(string text) { items.Add(new RadListDataItem(text)); }
        public void Clear() { items.Clear(); }
        public IEnumerator<RadListDataItem> GetEnumerator() { foreach (RadListDataItem i in items) yield return i; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RadDropDownList : ComboBox, RadControl, ISupportInitialize
    {
        int position = -1; bool reverting;
        public RadDropDownList() { Items = new RadListDataItemCollection(base.Items); }
        public new RadListDataItemCollection Items { get; }
        public new RadListDataItem SelectedItem { get { return (RadListDataItem)base.SelectedItem; } set { base.SelectedItem = value; } }
        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public event PositionChangingEventHandler SelectedIndexChanging;
        public new event PositionChangedEventHandler SelectedIndexChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (reverting) return;
            var changing = new PositionChangingCancelEventArgs(SelectedIndex);
            SelectedIndexChanging?.Invoke(this, changing);
            if (changing.Cancel) { reverting = true; SelectedIndex = position; reverting = false; return; }
            position = SelectedIndex;
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(position));
        }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class RadCheckedDropDownList : RadDropDownList { }

    public class RadDropDownListElement : LightVisualElement
    {
        public RadDropDownListElement() { TextBox = new RadTextBoxElement(new TextBox()); }
        public RadDropDownStyle DropDownStyle { get; set; }
        public object SelectedValue { get; set; }
        public RadTextBoxElement TextBox { get; }
        public override string Text { get { return TextBox.TextBoxItem.Text; } set { TextBox.TextBoxItem.Text = value; } }
    }
    /// <summary>Grid cell editor of a drop-down column.</summary>
    public class RadDropDownListEditor
    {
        public RadElement EditorElement { get; } = new RadDropDownListElement();
        public virtual object Value
        {
            get { return ((RadDropDownListElement)EditorElement).SelectedValue; }
            set { var e = (RadDropDownListElement)EditorElement; e.SelectedValue = value; e.Text = value?.ToString(); }
        }
        public virtual void BeginEdit() { }
    }

    public class RadMultiColumnComboBoxElement : LightVisualElement
    {
        public RadMultiColumnComboBoxElement(Control box) { TextBoxElement = new RadTextBoxElement(box); }
        public RadTextBoxElement TextBoxElement { get; }
    }
    public class RadMultiColumnComboBox : ComboBox, RadControl, ISupportInitialize
    {
        public RadMultiColumnComboBox() { MultiColumnComboBoxElement = new RadMultiColumnComboBoxElement(this); }
        public RadMultiColumnComboBoxElement MultiColumnComboBoxElement { get; }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadDateTimePicker : DateTimePicker, RadControl, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class RadStatusStrip : StatusStrip, RadControl, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadForm : Form, RadControl, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadProgressBar : ProgressBar, RadControl, ISupportInitialize
    {
        public int Value1 { get { return Value; } set { Value = value; } }
        /// <summary>Secondary progress value (drawn by Telerik behind Value1; kept here).</summary>
        public int Value2 { get; set; }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseWaitingBarIndicatorElement : LightVisualElement { }
    public class DotsRingWaitingBarIndicatorElement : BaseWaitingBarIndicatorElement
    {
        public int DotRadius { get; set; }
        public int ElementCount { get; set; } = 8;
        public float GradientAngle { get; set; }
        public int LastDotRadius { get; set; }
        public int Radius { get; set; }
    }
    public class SegmentedRingWaitingBarIndicatorElement : BaseWaitingBarIndicatorElement { }
    public class WaitingBarIndicatorCollection : List<BaseWaitingBarIndicatorElement>
    {
        readonly Control bar;
        internal WaitingBarIndicatorCollection(Control bar) { this.bar = bar; }
        public new void Add(BaseWaitingBarIndicatorElement indicator) { indicator.owner = bar; base.Add(indicator); }
    }
    /// <summary>Spinning ring of dots with the indicator's text, turning while waiting.</summary>
    public class RadWaitingBar : Control, RadControl, ISupportInitialize
    {
        readonly Timer timer = new Timer(); int step;
        public RadWaitingBar()
        {
            WaitingIndicators = new WaitingBarIndicatorCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Tick += (s, e) => { step++; Invalidate(); };
        }
        public WaitingBarIndicatorCollection WaitingIndicators { get; }
        public bool IsWaiting { get { return timer.Enabled; } }
        public int WaitingSpeed { get { return 100 - timer.Interval; } set { timer.Interval = Math.Max(1, 100 - value); } }
        public WaitingBarStyles WaitingStyle { get; set; }
        public bool ShowText { get; set; }
        public bool StretchIndicatorsHorizontally { get; set; }
        public string ThemeName { get; set; }
        public void StartWaiting() { timer.Start(); }
        public void StopWaiting() { timer.Stop(); step = 0; Invalidate(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            const int n = 8;
            int r = Math.Max(4, Math.Min(Width, Height) / 2 - 8), cx = Width / 2, cy = Height / 2;
            using (var b = new SolidBrush(ForeColor))
                for (int i = 0; i < n; i++)
                {
                    double a = 2 * Math.PI * (i + step) / n; int d = 2 + 4 * i / n;
                    if (IsWaiting) e.Graphics.FillEllipse(b, cx + (float)(r * Math.Cos(a)) - d, cy + (float)(r * Math.Sin(a)) - d, 2 * d, 2 * d);
                }
            if (ShowText && WaitingIndicators.Count > 0)
                TextRenderer.DrawText(e.Graphics, WaitingIndicators[0].Text, WaitingIndicators[0].Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.WordBreak);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
