// Stand-in for Telerik RadControls for WinForms: RadTreeView on a TreeView, bound by parent/child members, with
// NodeFormatting over a per-node element whose text parts are drawn in order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum ExpandAnimation { Opacity, Expand, None }

    public class RadTreeNode : TreeNode
    {
        public RadTreeNode() { }
        public RadTreeNode(string text) : base(text) { }
        public new RadTreeNodeCollection Nodes { get { return new RadTreeNodeCollection(base.Nodes); } }
        public object DataBoundItem { get; set; }
        public object Value { get; set; }
        public bool Selected { get { return TreeView != null && TreeView.SelectedNode == this; } set { if (value) TreeView.SelectedNode = this; } }
        internal RadTreeViewNodeElement element;
    }
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        readonly TreeNodeCollection nodes;
        internal RadTreeNodeCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public RadTreeNode this[int index] { get { return (RadTreeNode)nodes[index]; } }
        public void Add(RadTreeNode node) { nodes.Add(node); }
        public IEnumerator<RadTreeNode> GetEnumerator() { return nodes.Cast<RadTreeNode>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TreeNodeContentElement : LightVisualElement { }
    public class TreeNodeElement : LightVisualElement
    {
        /// <summary>Children: expander, lines, image, content (the node's text).</summary>
        public TreeNodeElement() : base(new RadElement(), new RadElement(), new RadElement(), new TreeNodeContentElement()) { ContentElement = (TreeNodeContentElement)Children[3]; }
        public TreeNodeContentElement ContentElement { get; }
    }
    public class RadTreeViewNodeElement : TreeNodeElement { }

    public class RadTreeViewEventArgs : EventArgs { public RadTreeViewEventArgs(RadTreeNode node) { Node = node; } public RadTreeNode Node { get; } }
    public class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(TreeNodeElement element, RadTreeNode node) { NodeElement = element; Node = node; }
        public TreeNodeElement NodeElement { get; }
        public RadTreeNode Node { get; }
    }
    public class TreeNodeEditingEventArgs : CancelEventArgs { public RadTreeNode Node { get; set; } }
    public class TreeNodeEditorInitializedEventArgs : EventArgs { public object Editor { get; set; } }
    public class TreeNodeEditorRequiredEventArgs : EventArgs { public Type EditorType { get; set; } public RadTreeNode Node { get; set; } }
    public class TreeNodeValueChangingEventArgs : CancelEventArgs { public object NewValue { get; set; } public object OldValue { get; set; } }
    public class TreeViewTextBoxEditor { public object Value { get; set; } }
    public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
    public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);

    public class RadTreeView : TreeView, RadControl, ISupportInitialize
    {
        object dataSource; RadTreeNode hovered;
        public RadTreeView() { DrawMode = TreeViewDrawMode.OwnerDrawText; }
        public new RadTreeNodeCollection Nodes { get { return new RadTreeNodeCollection(base.Nodes); } }
        public new RadTreeNode SelectedNode { get { return (RadTreeNode)base.SelectedNode; } set { base.SelectedNode = value; } }
        public string DisplayMember { get; set; }
        public string ParentMember { get; set; }
        public string ChildMember { get; set; }
        /// <summary>Items (a DataTable's rows or any list) become nodes: an item whose ParentMember value is another
        /// item's ChildMember value goes under that item; the others are roots. Text is the DisplayMember value.
        /// A binding list (a DataTable's view) is followed: the nodes are built again when it changes.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null) boundList.ListChanged -= BoundListChanged;
                dataSource = value;
                boundList = (value is IListSource ls ? ls.GetList() : value) as IBindingList;
                if (boundList != null) boundList.ListChanged += BoundListChanged;
                Bind();
            }
        }
        IBindingList boundList;
        void BoundListChanged(object sender, ListChangedEventArgs e) { Bind(); }
        void Bind()
        {
            object value = boundList ?? dataSource; BeginUpdate(); base.Nodes.Clear();
            var items = (value is IListSource s ? s.GetList() : (IEnumerable)value)?.Cast<object>().ToList() ?? new List<object>();
            Func<object, string, object> get = (o, m) => m == null ? null : TypeDescriptor.GetProperties(o)[m]?.GetValue(o);
            var byId = new Dictionary<object, RadTreeNode>();
            var nodes = items.Select(o =>
            {
                var v = get(o, DisplayMember);
                var n = new RadTreeNode(Convert.ToString(v)) { DataBoundItem = o, Value = v };
                var id = get(o, ChildMember);
                if (id != null && id != DBNull.Value && !byId.ContainsKey(id)) byId[id] = n;
                return n;
            }).ToList();
            for (int i = 0; i < items.Count; i++)
            {
                var pid = get(items[i], ParentMember);
                if (pid != null && pid != DBNull.Value && byId.TryGetValue(pid, out var parent) && parent != nodes[i]) parent.Nodes.Add(nodes[i]);
                else base.Nodes.Add(nodes[i]);
            }
            EndUpdate();
        }
        public bool AllowAdd { get; set; }
        public bool AllowRemove { get; set; }
        public ExpandAnimation ExpandAnimation { get; set; }
        public int SpacingBetweenNodes { get; set; }
        public string ThemeName { get; set; }

        public event TreeNodeFormattingEventHandler NodeFormatting;
        public new event RadTreeViewEventHandler NodeMouseDoubleClick;
        public new event RadTreeViewEventHandler NodeMouseHover;
        public event RadTreeViewEventHandler NodeMouseLeave;
        /// <summary>In-place editing of a node's value (the TreeView's label edit), with the editor events around it.</summary>
        public bool AllowEdit { get { return LabelEdit; } set { LabelEdit = value; } }
        public event EventHandler<TreeNodeEditorRequiredEventArgs> EditorRequired;
        public event EventHandler<TreeNodeEditingEventArgs> Editing;
        public event EventHandler<TreeNodeEditorInitializedEventArgs> EditorInitialized;
        public event EventHandler<TreeNodeValueChangingEventArgs> ValueChanging;

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            var node = (RadTreeNode)e.Node;
            EditorRequired?.Invoke(this, new TreeNodeEditorRequiredEventArgs { Node = node, EditorType = typeof(TreeViewTextBoxEditor) });
            var editing = new TreeNodeEditingEventArgs { Node = node };
            Editing?.Invoke(this, editing);
            e.CancelEdit |= editing.Cancel;
            if (!e.CancelEdit) EditorInitialized?.Invoke(this, new TreeNodeEditorInitializedEventArgs { Editor = new TreeViewTextBoxEditor { Value = node.Text } });
        }
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.CancelEdit || e.Label == null) return;
            var node = (RadTreeNode)e.Node;
            var changing = new TreeNodeValueChangingEventArgs { OldValue = node.Value, NewValue = e.Label };
            ValueChanging?.Invoke(this, changing);
            if (changing.Cancel) { e.CancelEdit = true; return; }
            node.Value = changing.NewValue;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            var node = (RadTreeNode)e.Node;
            var el = node.element ?? (node.element = new RadTreeViewNodeElement());
            el.ContentElement.Text = node.Text; el.ContentElement.ForeColor = Color.Empty; el.ContentElement.Font = Font;
            NodeFormatting?.Invoke(this, new TreeNodeFormattingEventArgs(el, node));
            bool sel = (e.State & TreeNodeStates.Selected) != 0 && (Focused || !HideSelection);
            var b = e.Bounds; int x = b.X;
            var parts = el.Children.OfType<LightVisualElement>().Where(p => !string.IsNullOrEmpty(p.Text)).ToList();
            int w = parts.Sum(p => TextRenderer.MeasureText(p.Text, p.Font).Width);
            using (var back = new SolidBrush(sel ? SystemColors.Highlight : BackColor)) e.Graphics.FillRectangle(back, b.X, b.Y, Math.Max(b.Width, w), b.Height);
            foreach (var p in parts)
            {
                var color = sel ? SystemColors.HighlightText : p.ForeColor.IsEmpty ? ForeColor : p.ForeColor;
                TextRenderer.DrawText(e.Graphics, p.Text, p.Font, new Point(x, b.Y), color);
                x += TextRenderer.MeasureText(p.Text, p.Font).Width;
            }
        }
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs((RadTreeNode)e.Node));
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var n = GetNodeAt(e.Location) as RadTreeNode;
            if (n == hovered) return;
            if (hovered != null) NodeMouseLeave?.Invoke(this, new RadTreeViewEventArgs(hovered));
            hovered = n;
            if (n != null) NodeMouseHover?.Invoke(this, new RadTreeViewEventArgs(n));
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hovered != null) NodeMouseLeave?.Invoke(this, new RadTreeViewEventArgs(hovered));
            hovered = null;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
