/*
 * Provides a user control for recording key presses into an editable, reorderable list bound to a
 * Telerik grid. When the text box gets focus, a UserActivityHook is started and its key events
 * update eight left/right modifier flags; each key-down builds a KeyCodeItem that is shown in the
 * text box and kept in its Tag until Add copies it into checkBoxList. Remove deletes rows whose
 * check box is ticked. Rows are reordered by dragging, and a timer scrolls the grid while the
 * pointer is held near its top or bottom edge.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using net.beltero.pc.scenarioeditorUtils;
using WebSiteMonitor.Win32API;
using Newtonsoft.Json;
using ScenarioRecorder;
using Properties = TypeKeyCodeActionControl.Properties;

namespace TypeKeyCodes
{
    public partial class TypeKeyCodeForm : UserControl
    {
        /// <summary>
        /// Data source for grdKeyList; the grid columns bind to its items by field name (isDelete,
        /// no, txt, durationDS, intervalDS), and its order is the order of the recorded keys.
        /// </summary>
        public BindingList<KeyCodeItem> checkBoxList = new BindingList<KeyCodeItem>();

        /// <summary>
        /// Created on the first Enter of the text box and reused afterwards; Leave and Disposed
        /// stop it.
        /// </summary>
        UserActivityHook userActivityHook;
        /// <summary>
        /// Auto-scroll timer, started when a row drag begins and stopped on drop or when the left
        /// button is found released.
        /// </summary>
        System.Windows.Forms.Timer scrollTimer = null;
        /// <summary>
        /// Index of the row being dragged, or -1 when no row drag is active.
        /// </summary>
        private int dragRowIndex = -1;
        /// <summary>
        /// Set when the mouse goes down on the vertical scroll bar, so that moving the mouse
        /// scrolls instead of starting a row drag.
        /// </summary>
        bool IsDragOnScrollbar = false;
        /// <summary>
        /// Sum of the header, group header, filter, row and search row heights; subtracted from the
        /// scroll bar maximum when auto-scrolling down.
        /// </summary>
        int nTempHeightValue = 0;       

        public TypeKeyCodeForm()
        : base()
        {
            InitializeComponent();
            SsSkin.setStyle(this, null);

            this.grdKeyList.DataSource = this.checkBoxList;

            this.btnAdd.Image = ImageUtilities.resizeImage(Properties.Resources.icon_add, new Size(18, 18));
            this.btnRemove.Image = ImageUtilities.resizeImage(Properties.Resources.icon_del, new Size(18, 18));

            this.Disposed += TypeKeyCodeForm_Disposed;

            // Renumbers the No column on every row format, so numbers follow the current positions
            // after inserts, moves and removals.
            this.grdKeyList.RowFormatting += this.GrdKeyList_RowFormatting1;

            this.grdKeyList.MouseDown += this.GrdKeyList_MouseDown;
            this.grdKeyList.MouseMove += this.GrdKeyList_MouseMove;
            this.grdKeyList.DragOver += this.GrdKeyList_DragOver;
            this.grdKeyList.DragDrop += this.GrdKeyList_DragDrop;
            this.grdKeyList.DragLeave += GrdKeyList_DragLeave;
            this.grdKeyList.DragEnter += GrdKeyList_DragEnter;

            scrollTimer = new System.Windows.Forms.Timer { Interval = 100 };
            scrollTimer.Tick += ScrollTimer_Tick;

            this.grdKeyList.MouseUp += this.GrdKeyList_MouseUp;

            nTempHeightValue += this.grdKeyList.TableElement.TableHeaderHeight;
            nTempHeightValue += this.grdKeyList.TableElement.GroupHeaderHeight;
            nTempHeightValue += this.grdKeyList.TableElement.FilterRowHeight;
            nTempHeightValue += this.grdKeyList.TableElement.RowHeight;
            nTempHeightValue += this.grdKeyList.TableElement.SearchRowHeight;

            this.grdKeyList.AllowRowResize = false;
        }

        /// <summary>
        /// Stops, unhooks and disposes the scroll timer when the control is finalized.
        /// </summary>
        ~TypeKeyCodeForm()
        {
            if (scrollTimer != null)
            {
                scrollTimer.Stop();
                scrollTimer.Tick -= ScrollTimer_Tick;
                scrollTimer.Dispose();
                scrollTimer = null;
            }
        }

        private void GrdKeyList_RowFormatting1(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
        {
            // Only data rows carry a number; other row kinds fail the cast and are skipped.
            var row = e.RowElement.RowInfo as Telerik.WinControls.UI.GridViewDataRowInfo;
            if (row != null)
                row.Cells["colNo"].Value = (row.Index + 1).ToString();
        }

        private void TypeKeyCodeForm_Disposed(object sender, EventArgs e)
        {
            if (userActivityHook != null) userActivityHook.Stop();
        }

        public void InitializeControl()
        {
            this.tboxKeyCodeEventBox.Clear();

            this.checkBoxList.Clear();
            this.grdKeyList.Update();
        }

        private void UserActivityHook_KeyUp(object sender, KeyEventArgs e)
        {
            keyUp(e);
        }

        /// <summary>
        /// Clears the flag of a released modifier; any other key leaves all flags unchanged.
        /// </summary>
        public void keyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.LControlKey) onLControl = false;
            else if (e.KeyCode == Keys.RControlKey) onRControl = false;
            else if (e.KeyCode == Keys.LMenu) onLAlt = false;
            else if (e.KeyCode == Keys.RMenu) onRAlt = false;
            else if (e.KeyCode == Keys.LShiftKey) onLShift = false;
            else if (e.KeyCode == Keys.RShiftKey) onRShift = false;
            else if (e.KeyCode == Keys.LWin) onLWin = false;
            else if (e.KeyCode == Keys.RWin) onRWin = false;
        }

        /// <summary>
        /// Follows ActiveControl down through nested ContainerControls to the innermost focused
        /// control. Returns null when a container has no active control, because the null argument
        /// fails the cast and is returned.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            var container = control as ContainerControl;
            return (null != container
                    ? FindFocusedControl(container.ActiveControl)
                    : control);
        }

        private void UserActivityHook_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifier flags are updated before the focus check, so they stay correct even when
            // the key is pressed outside the text box.
            var item = this.keyDown(e);
            Control c = TypeKeyCodeForm.FindFocusedControl(this);
            System.Console.WriteLine("Form : {0}, {1}, {2}", this.Focused, this.GetTopLevel(), this.IsAccessible);

            // Accepts the RadTextBox itself or a control whose parent is the RadTextBox.
            if (c == null || (c != this.tboxKeyCodeEventBox && c.Parent != this.tboxKeyCodeEventBox)) return;

            this.tboxKeyCodeEventBox.Text = item.txt;
            this.tboxKeyCodeEventBox.Tag = item;


            // Either Control with either Alt. It clears Tag so Add has nothing to insert, and it
            // returns before e.Handled is set.
            if ((onLControl || onRControl) && (onLAlt || onRAlt) && e.KeyCode == Keys.Delete)
            {
                MessageBox.Show("Unavailable key combination.", "Typekeys");
                this.tboxKeyCodeEventBox.Text = "";
                this.tboxKeyCodeEventBox.Tag = null;

                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Sets the flag for a pressed modifier and returns an item holding all eight flags plus
        /// the key code. Pressing a modifier alone yields an item that already includes that
        /// modifier's flag.
        /// </summary>
        public KeyCodeItem keyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.LControlKey) onLControl = true;
            else if (e.KeyCode == Keys.RControlKey) onRControl = true;
            else if (e.KeyCode == Keys.LMenu) onLAlt = true;
            else if (e.KeyCode == Keys.RMenu) onRAlt = true;
            else if (e.KeyCode == Keys.LShiftKey) onLShift = true;
            else if (e.KeyCode == Keys.RShiftKey) onRShift = true;
            else if (e.KeyCode == Keys.LWin) onLWin = true;
            else if (e.KeyCode == Keys.RWin) onRWin = true;

            return new KeyCodeItem(onLControl, onRControl, onLAlt, onRAlt, onLShift, onRShift, onLWin, onRWin, e.KeyCode);
        }

        private void tboxKeyCodeEventBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        { return; }

        bool onLControl = false;
        bool onRControl = false;
        bool onLAlt = false;
        bool onRAlt = false;
        bool onLShift = false;
        bool onRShift = false;
        bool onLWin = false;
        bool onRWin = false;

        /// <summary>
        /// Starts every capture with all modifiers released and an empty box. Tag is not cleared
        /// here, so the last captured item can still be added.
        /// </summary>
        private void tboxKeyCodeEventBox_Enter(object sender, EventArgs e)
        {
            onLControl = false;
            onRControl = false;
            onLAlt = false;
            onRAlt = false;
            onLShift = false;
            onRShift = false;
            onLWin = false;
            onRWin = false;

            this.tboxKeyCodeEventBox.Text = "";

            // The hook is started again with Start only when it already exists.
            if (userActivityHook == null)
            {
                userActivityHook = new UserActivityHook(false, true);
                userActivityHook.KeyDown += UserActivityHook_KeyDown;
                userActivityHook.KeyUp += UserActivityHook_KeyUp;
            }
            else
                userActivityHook.Start();
        }

        private void tboxKeyCodeEventBox_Leave(object sender, EventArgs e)
        {
            if (userActivityHook != null)
                userActivityHook.Stop();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing is added until a key has been captured.
            if (this.tboxKeyCodeEventBox.Tag == null) return;
            // Cloning gives each row its own object, so later captures or edits do not change rows
            // already added.
            KeyCodeItem keyCodeItem = (KeyCodeItem)((KeyCodeItem)this.tboxKeyCodeEventBox.Tag).Clone();

            // With a selected row, the item goes right after it: selecting index 2 inserts at
            // index 3, which shows as No 4. Selection and current row are then cleared, so the
            // next Add appends.
            if (this.grdKeyList.SelectedRows.Count > 0 && this.grdKeyList.SelectedRows[0].Index != -1)
            {
                this.checkBoxList.Insert(this.grdKeyList.SelectedRows[0].Index + 1, keyCodeItem);
                this.grdKeyList.ClearSelection();
                this.grdKeyList.CurrentRow = null;
            }
            else
            {
                this.checkBoxList.Add(keyCodeItem);
            }

            this.grdKeyList.DataSource = this.checkBoxList;

            this.grdKeyList.Update();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Iterates over a copied list, so removing from checkBoxList does not disturb the
            // enumeration; every ticked row is removed.
            this.checkBoxList.ToList().ForEach(o => { if (o.isDelete) this.checkBoxList.Remove(o); });
        }

        private void tboxKeyCodeEventBox_KeyDown(object sender, KeyEventArgs e)
        { }

        private void grdKeyList_Click(object sender, EventArgs e)
        {}

        
        /// <summary>
        /// Puts the captured item's text back into the box after the key is released.
        /// </summary>
        private void tboxKeyCodeEventBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.tboxKeyCodeEventBox.Tag != null)
                this.tboxKeyCodeEventBox.Text = ((KeyCodeItem)this.tboxKeyCodeEventBox.Tag).txt;
        }

        private void tboxKeyCodeEventBox_KeyPress(object sender, KeyPressEventArgs e)
        { return; }

        private void btnAdd_MouseHover(object sender, EventArgs e)
        {
            this.btnAdd.BackgroundImage = Properties.Resources.add_on_22;
        }

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            this.btnAdd.BackgroundImage = Properties.Resources.add_off_22;
        }

        private void btnRemove_MouseHover(object sender, EventArgs e)
        {
            this.btnRemove.BackgroundImage = Properties.Resources.del_on_22;
        }

        private void btnRemove_MouseLeave(object sender, EventArgs e)
        {
            this.btnRemove.BackgroundImage = Properties.Resources.del_off_22;
        }

        private void grdKeyList_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            var cell = sender as Telerik.WinControls.UI.GridDataCellElement;
            // Gives a tooltip only for cells in the column at position 1, which in the designer's
            // column order is colNo.
            if (cell != null &&
                    cell.ColumnInfo.Name == this.grdKeyList.Columns[1].Name)
            {
                e.ToolTipText = cell.Value.ToString();
            }
        }

        private void GrdKeyList_DragDrop(object sender, DragEventArgs e)
        {
            var grd = sender as Telerik.WinControls.UI.RadGridView;
            var client = grd.PointToClient(new Point(e.X, e.Y));
            var dataCell = grd.ElementTree.GetElementAtPoint(client) as Telerik.WinControls.UI.GridDataCellElement;

            // Drops outside a data cell, or without an active row drag, change nothing but still
            // end the drag.
            if (dataCell != null && dragRowIndex >= 0)
            {
                var target = dataCell.RowIndex;
                if (target != dragRowIndex)
                {
                    // Removing first shifts later items down one, so inserting at target leaves
                    // the item at that row: dragging B from 1 to 3 in A,B,C,D,E gives A,C,D,B,E;
                    // dragging D from 3 to 1 gives A,D,B,C,E.
                    var value = this.checkBoxList[dragRowIndex];
                    this.checkBoxList.RemoveAt(dragRowIndex);
                    this.checkBoxList.Insert(target, value);
                }
            }
            dragRowIndex = -1;

            if (scrollTimer.Enabled)
                scrollTimer.Stop();
        }

        private void GrdKeyList_DragOver(object sender, DragEventArgs e)
        {
            // A move is allowed only while a row drag is active and the pointer has not left the
            // grid.
            if (dragRowIndex >= 0 && IsDragLeave == false)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void GrdKeyList_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragOnScrollbar)
                return;

            var grd = sender as Telerik.WinControls.UI.RadGridView;
            if (e.Button == MouseButtons.Left && dragRowIndex >= 0)
            {
                // The timer is started before DoDragDrop, which returns only when the drag ends,
                // so auto-scroll keeps running during the drag.
                if (!scrollTimer.Enabled)
                    scrollTimer.Start();
                grd.DoDragDrop(grd.Rows[dragRowIndex], DragDropEffects.Move);
            }
        }

        private void GrdKeyList_MouseDown(object sender, MouseEventArgs e)
        {
            var grd = sender as Telerik.WinControls.UI.RadGridView;
            // A press outside a data cell leaves dragRowIndex as it was, which is -1 after the
            // previous MouseUp.
            var dataCell = grd.ElementTree.GetElementAtPoint(e.Location) as Telerik.WinControls.UI.GridDataCellElement;

            if (dataCell != null)
            {
                dragRowIndex = dataCell.RowIndex;
                IsDragLeave = false;
            }

            if (grd.TableElement.VScrollBar.ControlBoundingRectangle.Contains(e.Location))
            {
                IsDragOnScrollbar = true;
            }
        }

        private void ScrollTimer_Tick(object sender, EventArgs e)
        {
            // A released left button ends auto-scroll and the row drag together.
            if (MouseButtons != MouseButtons.Left)
            {
                if (scrollTimer.Enabled)
                {
                    scrollTimer.Stop();
                    dragRowIndex = -1;
                }
                return;
            }

            Point p = this.grdKeyList.PointToClient(Control.MousePosition);

            // Scroll up
            if (p.Y <= 20)
            {
                int scrollVal = (20 - p.Y) / 2;
                this.grdKeyList.TableElement.VScrollBar.Value = Math.Max(
                        this.grdKeyList.TableElement.VScrollBar.Minimum,
                        this.grdKeyList.TableElement.VScrollBar.Value - scrollVal);
            }
            // Scroll down
            else if (p.Y >= this.grdKeyList.Height - 20)
            {
                // With the grid's designer height of 157, scrolling starts at y = 137; y = 150
                // scrolls (150 - 137) / 2 = 6 units down.
                int scrollVal = (p.Y - (this.grdKeyList.Height - 20)) / 2;
                // The target is capped at Maximum minus the header and row heights, and it is
                // applied only if it lies between Minimum and Maximum.
                int iTempVal = Math.Min(this.grdKeyList.TableElement.VScrollBar.Maximum - nTempHeightValue, this.grdKeyList.TableElement.VScrollBar.Value + scrollVal);
                if (this.grdKeyList.TableElement.VScrollBar.Minimum <= iTempVal && this.grdKeyList.TableElement.VScrollBar.Maximum >= iTempVal)
                {
                    this.grdKeyList.TableElement.VScrollBar.Value = iTempVal;
                }
            }
        }

        /// <summary>
        /// Ends both scroll bar tracking and any pending row drag.
        /// </summary>
        private void GrdKeyList_MouseUp(object sender, MouseEventArgs e)
        {
            IsDragOnScrollbar = false;
            dragRowIndex = -1;
        }

        private void GrdKeyList_DragEnter(object sender, DragEventArgs e)
        {
            IsDragLeave = false;
        }
        bool IsDragLeave = false;
        /// <summary>
        /// Marks the leave only during a row drag, so DragOver refuses the drop until DragEnter
        /// clears the flag.
        /// </summary>
        private void GrdKeyList_DragLeave(object sender, EventArgs e)
        {
            if (dragRowIndex >= 0)
            {
                IsDragLeave = true;
            }
        }
    }
}
