/*
 * Shows scenario actions as a dark-themed, owner-drawn list in which each ActionListBoxItem holds
 * a type label, an optional screenshot thumbnail and an ActionValue, and paints its own row. The
 * list box sets row heights: step-divide actions get a short fixed height, and every other row
 * keeps the thumbnail height plus the vertical margin. Each draw request is handed to the item
 * along with the shared font, string format and thumbnail size, so all rows use the same layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScenarioEditorControls
{
    public partial class ActionListBox : ListBox
    {
        /// <summary>
        /// Fixed row height for step-divide actions; every other row keeps ItemHeight.
        /// </summary>
        private static readonly int STEP_DIVIDE_HEIGHT = 25;
        private Size imageSize;
        private StringFormat sf;
        private Font actionTypeFont;

        /// <summary>
        /// The caller supplies the type font, the thumbnail size and the text alignment shared by
        /// every row; ItemHeight is the thumbnail height plus the top and bottom margins.
        /// </summary>
        public ActionListBox(Font actionTypeFont, Size imageSize, StringAlignment aligment, StringAlignment lineAligment) : base()
        {
            this.actionTypeFont = actionTypeFont;
            this.imageSize = imageSize;
            this.ItemHeight = imageSize.Height + this.Margin.Vertical;
            sf = new StringFormat();
            sf.Alignment = aligment;
            sf.LineAlignment = lineAligment;
        }
        public ActionListBox() : base()
        {
            InitializeComponent();
            // Thumbnails default to 80x60; with the default margin of 3 on each side, ItemHeight
            // becomes 60 + 6 = 66.
            imageSize = new Size(80, 60);
            this.ItemHeight = imageSize.Height + this.Margin.Vertical;
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;
            actionTypeFont = new Font(this.Font, FontStyle.Bold);
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // The index is used to look up the item, so at least one item must exist; every item
            // is cast to ActionListBoxItem, so the list must hold only that type.
            if ((e != null) && (this.Items != null) && (this.Items.Count > 0))
            {
                int index = e.Index;
                // Only step-divide rows change the height before the base handler runs; all other
                // rows keep the height passed in.
                if(((ActionListBoxItem)this.Items[index]).getActionValue.actionType == RemoteObject.ActionType.StepDivide)
                {
                    e.ItemHeight = STEP_DIVIDE_HEIGHT;
                }
                base.OnMeasureItem(e);
            }
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Drawing is skipped on an empty list, where the index would not point at any item.
            if (Items.Count > 0)
            {
                ((ActionListBoxItem)this.Items[e.Index]).drawItem(e, this.Margin, actionTypeFont, sf, imageSize);
            }
        }
    }
    public class ActionListBoxItem
    {
        private string actionType;
        private Image screenshotImage;
        private Image cropImage;
        private RemoteObject.ActionValue actionValue;
        public ActionListBoxItem(string ActionType, Image screenshotImage, 
                                Image cropImage, RemoteObject.ActionValue actionValue)
        {
            this.actionType = ActionType;             
            this.screenshotImage = screenshotImage;
            this.cropImage = cropImage;
            this.actionValue = actionValue;
        }
        public string ActionType
        {
            get
            { return actionType; }
            set
            { this.actionType = value; }
        }
        public Image ScreenshotImage
        {
            get
            { return this.screenshotImage; }
            set
            {this.screenshotImage = value; }
        }
        public Image CropImage
        {
            get
            { return this.cropImage; }
            set
            {this.cropImage = value; }
        }
        public RemoteObject.ActionValue getActionValue
        { get { return this.actionValue; } }

        /// <summary>
        /// Paints one row in this order: the background by selection state, the thumbnail at the
        /// top-left inside the margin, the type text to its right, a 1-pixel separator on the row's
        /// bottom edge, and finally the focus rectangle.
        /// </summary>
        public void drawItem(DrawItemEventArgs e, Padding margin, Font ActionTypeFont,
                            StringFormat aligment, Size imageSize)
        {
            Brush BackgroundBrush = new SolidBrush(Color.FromArgb(60, 60, 60));
            Brush BackgroundBrush_Selected = new SolidBrush(Color.FromArgb(128, 128, 128));

            Brush ActionTypeTextBrush = new SolidBrush(Color.FromArgb(164, 164, 164));
            Brush ActionTypeTextBrush_Selecte = new SolidBrush(Color.FromArgb(217, 217, 217));

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(BackgroundBrush_Selected, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(BackgroundBrush, e.Bounds); 
            }

            if(ScreenshotImage != null)
            { e.Graphics.DrawImage(ScreenshotImage, e.Bounds.X + margin.Left, e.Bounds.Y +margin.Top, imageSize.Width, imageSize.Height); }
            // The text box sits right of the thumbnail and is centred on the row height; for
            // example, bounds 0,0,300,66, margins of 3, an 80x60 image and a 12 px font give x 86,
            // y 3+33-6=30, width 300-3-80-6=211 and height 14.
            Rectangle actionTypeTextPosition = new Rectangle(e.Bounds.X + margin.Horizontal +imageSize.Width,
                    e.Bounds.Y + margin.Top + e.Bounds.Height / 2 - (int)(ActionTypeFont.GetHeight()) / 2,
                                                            e.Bounds.Width - margin.Right - imageSize.Width - margin.Horizontal,
                                                            (int)ActionTypeFont.GetHeight()+2);
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.DrawString(ActionType, ActionTypeFont, ActionTypeTextBrush_Selecte, actionTypeTextPosition, aligment);
            }
            else
            {
                e.Graphics.DrawString(ActionType, ActionTypeFont, ActionTypeTextBrush, actionTypeTextPosition, aligment);
            }

            // The separator is drawn at Bottom-1 so it stays inside this row's bounds.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(217, 217, 217)), e.Bounds.X, e.Bounds.Y + e.Bounds.Height-1, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height-1);
            e.DrawFocusRectangle();
        }
    }
}
