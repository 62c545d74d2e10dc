// Stand-in for Telerik RadControls for WinForms: element tree, primitives, themes, enums and shared event types.
// Elements that stand for their control's own look (fill, text, check) pass colours, font, text and state on to it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>What every Rad control is (the controls derive from different WinForms controls).</summary>
    public interface RadControl { string Name { get; set; } }

    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }
    public enum GradientStyles { Solid, Linear }
    public enum SizeMode { None, FitToParent }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum ValueResetFlags { None, Local }

    public class RadProperty { public RadProperty(string name) { Name = name; } public string Name { get; } }
    public class ElementShape { public bool IsRightToLeft { get; set; } }
    public class RoundRectShape : ElementShape
    {
        public RoundRectShape() { }
        public RoundRectShape(int radius) { Radius = radius; }
        public int Radius { get; set; }
    }
    public class RadToolTip : ToolTip
    {
        /// <summary>Shows the text at the screen point (x, y), over the active window of this process.</summary>
        public void Show(string text, int x, int y)
        {
            Form f = Form.ActiveForm;
            if (f != null) Show(text, f, f.PointToClient(new Point(x, y)));
        }
    }
    public class RadThemeManager : System.ComponentModel.Component { }

    public class ToolTipTextNeededEventArgs : EventArgs { public string ToolTipText { get; set; } }
    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    public class RadElementCollection : List<RadElement> { }

    public class RadElement
    {
        internal Control owner; // set when the element stands for its control's own look
        bool enabled = true; string text;
        public RadElement(params RadElement[] children) { Children.AddRange(children); }
        public RadElementCollection Children { get; } = new RadElementCollection();
        public RadElement GetChildAt(int index) { return Children[index]; }
        public string Name { get; set; }
        public Padding Margin { get; set; }
        public virtual ElementVisibility Visibility { get; set; }
        public bool Enabled { get { return owner != null ? owner.Enabled : enabled; } set { enabled = value; if (owner != null) owner.Enabled = value; } }
        public virtual string Text { get { return owner != null ? owner.Text : text; } set { text = value; if (owner != null) owner.Text = value; } }
        public virtual Rectangle ControlBoundingRectangle { get; set; }
        internal T Own<T>(Control c) where T : RadElement { owner = c; return (T)this; }
    }

    public class VisualElement : RadElement
    {
        internal Color back, fore; internal Font font;
        public VisualElement(params RadElement[] children) : base(children) { }
        public virtual Color BackColor { get { return owner != null ? owner.BackColor : back; } set { back = value; if (owner != null) owner.BackColor = value; } }
        public virtual Color ForeColor { get { return owner != null ? owner.ForeColor : fore; } set { fore = value; if (owner != null) owner.ForeColor = value; } }
        public virtual Font Font { get { return owner != null ? owner.Font : font ?? Control.DefaultFont; } set { font = value; if (owner != null) owner.Font = value; } }
    }

    public class RootRadElement : VisualElement
    {
        public RootRadElement(params RadElement[] children) : base(children) { }
        public bool ApplyShapeToControl { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
    }

    public class ComponentThemableElementTree
    {
        readonly Func<Point, RadElement> find;
        internal ComponentThemableElementTree(Func<Point, RadElement> find) { this.find = find; }
        public RadElement GetElementAtPoint(Point point) { return find(point); }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : VisualElement { }
    public class FillPrimitive : BasePrimitive
    {
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public GradientStyles GradientStyle { get; set; }
    }
    public class BorderPrimitive : BasePrimitive
    {
        public Color InnerColor { get; set; }
        public BorderBoxStyle BoxStyle { get; set; }
    }
    public class TextPrimitive : BasePrimitive
    {
        public bool LineLimit { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }
    public class ImagePrimitive : BasePrimitive { }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
    public enum WaitingBarStyles { Indeterminate, Throbber, Dash, LineRing, SegmentedRing, DotsRing, FadingRing, DotsLine, DotsSpinner, DotsFlower }
}

namespace Telerik.WinControls.Themes
{
    public class RadThemeComponentBase : System.ComponentModel.Component { public string ThemeName { get; protected set; } }
    public class VisualStudio2012DarkTheme : RadThemeComponentBase { public VisualStudio2012DarkTheme() { ThemeName = "VisualStudio2012Dark"; } }
    public class VisualStudio2012LightTheme : RadThemeComponentBase { public VisualStudio2012LightTheme() { ThemeName = "VisualStudio2012Light"; } }
}

namespace Telerik.WinControls.Data
{
    public class SortDescriptor
    {
        public SortDescriptor() { }
        public SortDescriptor(string propertyName, System.ComponentModel.ListSortDirection direction) { PropertyName = propertyName; Direction = direction; }
        public string PropertyName { get; set; }
        public System.ComponentModel.ListSortDirection Direction { get; set; }
    }
    public class GroupDescriptor
    {
        public List<SortDescriptor> GroupNames { get; } = new List<SortDescriptor>();
    }
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs { public PositionChangedEventArgs(int position) { Position = position; } public int Position { get; } }
    public class PositionChangingCancelEventArgs : System.ComponentModel.CancelEventArgs { public PositionChangingCancelEventArgs(int position) { Position = position; } public int Position { get; } }
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
    public delegate void PositionChangingEventHandler(object sender, PositionChangingCancelEventArgs e);
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Primitives;

    public class LightVisualElement : VisualElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor"), BackColor2Property = new RadProperty("BackColor2"),
            BackColor3Property = new RadProperty("BackColor3"), BackColor4Property = new RadProperty("BackColor4"),
            BorderColorProperty = new RadProperty("BorderColor"), BorderColor2Property = new RadProperty("BorderColor2"),
            BorderColor3Property = new RadProperty("BorderColor3"), BorderColor4Property = new RadProperty("BorderColor4");
        public LightVisualElement(params RadElement[] children) : base(children) { }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3 { get; set; }
        public Color BorderColor4 { get; set; }
        public GradientStyles GradientStyle { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawFill { get; set; }
        public bool StretchHorizontally { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public ContentAlignment Alignment { get; set; }
        /// <summary>Drops the locally set value of a colour property (back to empty).</summary>
        public void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            GetType().GetProperty(property.Name).SetValue(this, Color.Empty, null);
        }
    }

    public class RadButtonElement : LightVisualElement
    {
        public RadButtonElement() : base(new FillPrimitive(), new RadElement(new ImagePrimitive(), new TextPrimitive()), new BorderPrimitive()) { }
        public BorderPrimitive BorderElement { get { return (BorderPrimitive)Children[2]; } }
    }
    public class RadLabelElement : LightVisualElement
    {
        public RadLabelElement() : base(new FillPrimitive(), new BorderPrimitive(), new RadElement(new ImagePrimitive(), new TextPrimitive())) { }
    }
    public class RadPanelElement : LightVisualElement
    {
        public RadPanelElement() : base(new FillPrimitive(), new BorderPrimitive(), new TextPrimitive()) { }
    }
    public class RadCheckBoxElement : LightVisualElement
    {
        public ContentAlignment CheckAlignment { get { return ((CheckBox)owner).CheckAlign; } set { ((CheckBox)owner).CheckAlign = value; } }
        public bool IsChecked { get { return ((CheckBox)owner).Checked; } set { ((CheckBox)owner).Checked = value; } }
    }
}
