/*
 * Shows a recorded list of ActionValue entries as thumbnails in a list box, with the selected
 * entry's properties in a read-only grid and its crop image above. The constructor fills the list
 * box from the caller's list. Each edit (step-divide insert, delete, move) changes both the list
 * box items and actionValueList at the same index, so item i always matches entry i. Save and
 * Cancel set isClearData before closing; FormClosed then empties and drops the list unless Save
 * was used, and getActionValues hands back that same list object. Button padding is recomputed
 * whenever the button panel resizes.
 */
using net.beltero.pc.scenarioeditorUtils;
using RemoteObject;
using Resource;
using ScenarioEditorControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScenarioRecorder
{
    public partial class RecordResult : Form
    {
        /// <summary>
        /// The caller's own list, held by reference, so reordering, inserting and clearing here
        /// also change the caller's list.
        /// </summary>
        private List<ActionValue> actionValueList;

        /// <summary>
        /// Starts true so that closing by any path other than Save, such as the window's close box,
        /// counts as a cancel.
        /// </summary>
        private bool isClearData = true;

        private const string TOP = "Top";

        private const string UP = "Up";

        private const string DOWN = "Down";

        private const string BOTTOM = "Bottom";

        public RecordResult(List<ActionValue> actionValueList)
        {
            this.actionValueList = actionValueList;
            // Must run before setActionValueToTheList, because the list box it fills is created
            // here.
            InitializeComponent();
            SsSkin.setStyle(this, null);
            SetLocaleText();
            this.list_ActionList.AllowDrop = true;
            this.setActionValueToTheList();
            this.btn_Save.BackgroundImage = Images.btn_save;
            this.btn_Cancel.BackgroundImage = Images.btn_cencel;
        }

        private void SetLocaleText()
        {
        }

        private void setActionValueToTheList()
        {
            if (this.actionValueList == null)
            {
                return;
            }
            // GetThumbnailImage requires this delegate; the callback returns false, so it never
            // aborts.
            Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(this.ThumbnailCallback);
            for (int i = 1; i <= this.actionValueList.Count; i++)
            {
                ActionValue actionValue = this.actionValueList[i - 1];
                Image image = null;
                Image thumbnailImage = null;
                try
                {
                    // The full screenshot is loaded only to build an 80x60 thumbnail and is
                    // disposed in the finally block; the thumbnail is a separate image kept by the
                    // list item. If loading returns null, the item gets a null thumbnail.
                    image = ImageUtilities.loadImageFromFile(this.actionValueList[i - 1].screenshotFilePath);
                    if (image != null)
                    {
                        thumbnailImage = image.GetThumbnailImage(80, 60, callback, IntPtr.Zero);
                    }
                }
                finally
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
                Image cropImage = null;
                // The crop image is not disposed here because the item keeps it and the selection
                // handler shows it in the picture box.
                cropImage = ImageUtilities.loadImageFromFile(this.actionValueList[i - 1].cropImageFilePath);
                this.list_ActionList.Items.Add(new ActionListBoxItem(this.actionValueList[i - 1].actionType.ToString(), thumbnailImage, cropImage, this.actionValueList[i - 1]));
            }
            if (this.list_ActionList != null && this.list_ActionList.Items.Count > 0)
            {
                // Selects the first entry that is not a StepDivide marker; for types [StepDivide,
                // Click, Click] index 1 is selected. If every entry is a marker, nothing is
                // selected. Selecting raises SelectedIndexChanged, which fills the grid and
                // picture box.
                for (int i = 0; i < this.actionValueList.Count; i++)
                {
                    if (this.actionValueList[i].actionType != ActionType.StepDivide)
                    {
                        this.list_ActionList.SetSelected(i, true);
                        break;
                    }
                }
            }
        }

        private bool ThumbnailCallback()
        {
            return false;
        }

        private void list_ActionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.list_ActionList.SelectedItem == null)
            {
                return;
            }
            // Keeps the grid read-only on every selection change.
            this.propGrid_ActionValue.ReadOnly = true;
            this.propGrid_ActionValue.SelectedObject = ((ActionListBoxItem)this.list_ActionList.SelectedItem).getActionValue;
            this.pBox_Screenshot.Image = ((ActionListBoxItem)this.list_ActionList.SelectedItem).CropImage;
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Makes FormClosed discard the whole list.
            this.isClearData = true;
            this.Close();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Keeps the list so the caller can read the edited result through getActionValues.
            this.isClearData = false;
            this.Close();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (this.list_ActionList.SelectedItem == null)
            {
                return;
            }
            this.list_ActionList.SelectedIndexChanged -= new EventHandler(this.list_ActionList_SelectedIndexChanged);
            // The entry is removed from actionValueList before the list box item, because after
            // Items.Remove the SelectedItem no longer refers to the deleted entry.
            this.actionValueList.Remove(((ActionListBoxItem)this.list_ActionList.SelectedItem).getActionValue);
            this.list_ActionList.Items.Remove((ActionListBoxItem)this.list_ActionList.SelectedItem);
            this.list_ActionList.SelectedIndexChanged += new EventHandler(this.list_ActionList_SelectedIndexChanged);
        }

        public List<ActionValue> getActionValues()
        {
            return this.actionValueList;
        }

        private void btn_StepDivide_Click(object sender, EventArgs e)
        {
            if (this.list_ActionList.SelectedItem == null)
            {
                MessageBox.Show(TextLib.SelectItem);
                return;
            }
            // Inserts a new StepDivide marker before the selected entry at the same index in both
            // collections; with index 2 selected, the marker takes index 2.
            ActionValue actionValue = new ActionValue(ActionType.StepDivide);
            this.actionValueList.Insert(this.list_ActionList.SelectedIndex, actionValue);
            this.list_ActionList.Items.Insert(this.list_ActionList.SelectedIndex, new ActionListBoxItem(actionValue.actionType.ToString(), null, null, actionValue));
        }

        private void btn_Move_Click(object sender, EventArgs e)
        {
            if (this.list_ActionList.SelectedItem == null)
            {
                return;
            }
            this.list_ActionList.SelectedIndexChanged -= new EventHandler(this.list_ActionList_SelectedIndexChanged);
            // Stays -1 only if the sender is none of the four move buttons.
            int insertIndex = -1;
            int selectedIndex = this.list_ActionList.SelectedIndex;
            int num = this.list_ActionList.Items.Count;
            object selectedItem = this.list_ActionList.SelectedItem;
            if (sender == this.btn_MoveTop)
            {
                insertIndex = this.getInsertIndex(selectedIndex, num, RecordResult.TOP);
            }
            else if (sender == this.btn_MoveUp)
            {
                insertIndex = this.getInsertIndex(selectedIndex, num, RecordResult.UP);
            }
            else if (sender == this.btn_MoveDown)
            {
                insertIndex = this.getInsertIndex(selectedIndex, num, RecordResult.DOWN);
            }
            else if (sender == this.btn_MoveBottom)
            {
                insertIndex = this.getInsertIndex(selectedIndex, num, RecordResult.BOTTOM);
            }
            // The target index is computed from the count before removal, so count - 1 becomes the
            // last slot after reinsertion; with 5 items, selected 1 and Bottom, removal leaves 4
            // and insertion at 4 puts it last.
            this.list_ActionList.Items.RemoveAt(selectedIndex);
            this.list_ActionList.Items.Insert(insertIndex, selectedItem);
            ActionValue value = this.actionValueList[selectedIndex];
            this.actionValueList.RemoveAt(selectedIndex);
            this.actionValueList.Insert(insertIndex, value);
            // Re-selects the moved item while the handler is still detached, so the grid is not
            // reloaded; it already shows this entry.
            this.list_ActionList.SelectedIndex = insertIndex;
            this.list_ActionList.SelectedIndexChanged += new EventHandler(this.list_ActionList_SelectedIndexChanged);
        }

        /// <summary>
        /// Maps a direction to a target index: Top gives 0, Up at index 0 breaks out and returns 0,
        /// Down on the last item stays at count - 1, Bottom gives count - 1, and an unknown
        /// direction gives -1.
        /// </summary>
        private int getInsertIndex(int selectedIndex, int count, string type)
        {
            string text = type;
            switch (text)
            {
                case TOP:
                    return 0;
                case UP:
                    if (selectedIndex - 1 >= 0)
                    {
                        return selectedIndex - 1;
                    }
                    break;
                case DOWN:
                    if (selectedIndex + 1 <= count - 1)
                    {
                        return selectedIndex + 1;
                    }
                    return count - 1;
                case BOTTOM:
                    return count - 1;
                default:
                    return -1;
            }
            return 0;
        }

        private void RecordResult_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void list_ActionList_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void RecordResult_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On cancel the caller's shared list is emptied, then the field is set to null, so
        /// getActionValues returns null afterwards.
        /// </summary>
        private void RecordResult_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.isClearData && this.actionValueList != null)
            {
                this.actionValueList.Clear();
                this.actionValueList = null;
            }
        }

        /// <summary>
        /// MouseUp is also wired to this handler, so the hover image returns after the button is
        /// pressed.
        /// </summary>
        private void btn_Save_MouseHover(object sender, EventArgs e)
        {
            this.btn_Save.BackgroundImage = Images.btn_save_hover;
        }

        private void btn_Save_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Save.BackgroundImage = Images.btn_save;
        }

        private void btn_Cancel_MouseHover(object sender, EventArgs e)
        {
            this.btn_Cancel.BackgroundImage = Images.btn_cencel_hover;
        }

        private void btn_Cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Cancel.BackgroundImage = Images.btn_cencel;
        }

        /// <summary>
        /// Shows the pressed image; releasing the mouse switches back to the hover image.
        /// </summary>
        private void btn_Save_MouseDown(object sender, MouseEventArgs e)
        {
            this.btn_Save.BackgroundImage = Images.btn_save_down;
        }

        private void btn_Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            this.btn_Cancel.BackgroundImage = Images.btn_cencel_down;
        }

        private void pnl_Buttons_Resize(object sender, EventArgs e)
        {
            this.buttonPaddingChange();
        }

        /// <summary>
        /// Splits the width left over after padding, both buttons and the center spacer evenly
        /// between the two side spacers; at the designer width 392 - 10 - 10 - 83 - 70 - 10 = 209,
        /// each spacer gets 104 and integer division drops 1 pixel.
        /// </summary>
        private void buttonPaddingChange()
        {
            int num = this.pnl_Buttons.Width - this.pnl_Buttons.Padding.Left - this.pnl_Buttons.Padding.Right - this.btn_Cancel.Width - this.btn_Save.Width - this.pnl_Center.Width;
            this.pnl_LeftPadding.Width = num / 2;
            this.pnl_RightPadding.Width = num / 2;
        }
        }
}
