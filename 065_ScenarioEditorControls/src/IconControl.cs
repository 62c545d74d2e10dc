/*
 * Holds IconControl's state: the normal and gray icons, the shown names, and three callbacks that
 * each receive the whole control, not the child under the mouse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using net.beltero.bsl.utils;

namespace ScenarioEditorControls
{
    public partial class IconControl : UserControl
    {
        public delegate void MouseDoubleClickCallBack(IconControl itemIcon);
        public delegate void MouseDownCallBack(IconControl itemIcon);
        public delegate void MouseMoveCallBack(IconControl itemIcon);

        private Image icon;
        private bool _editMode;
        public String itemName;
        public String divisionType;
        private MouseDownCallBack MouseDownCallback;
        private MouseMoveCallBack MouseMoveCallback;
        private MouseDoubleClickCallBack MouseDoubleClickCallback;
        /// <summary>
        /// Set on every mouse down; a left-button move calls the move callback only past 5 pixels
        /// in X or Y.
        /// </summary>
        Point mouseDonwPoint;
        const int topPadding = 5;
        private Image disabledIcon;
    }
}
