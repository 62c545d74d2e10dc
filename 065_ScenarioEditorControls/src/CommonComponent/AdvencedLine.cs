/*
 * Collapsible section header made of a title label after a triangle marker, over a horizontal rule
 * drawn across the control's middle. Clicking the label, the triangle or either panel flips
 * IsOpen. That repaints the triangle, which points right when closed and down when open, and
 * raises isOpenChanged so the owner can show or hide its content.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;


namespace CommonComponent
{
    public partial class AdvencedLine : UserControl
    {
        string _text = "";
        private bool _isOpen;
        public AdvencedLine()
        {
            this.InitializeComponent();
            label1.Text = _text;
        }
        public string Title
        {
            get { return _text; }
            set { _text = value; label1.Text = value; }
        }
        /// <summary>
        /// The repaint happens only on a real change, checked before the new value is stored, but
        /// isOpenChanged fires on every set, even when the value is the same.
        /// </summary>
        public bool IsOpen { get { return _isOpen; }
            set
            {
                if (IsOpen != value)
                {
                    this.pnl_Triangle.Invalidate();
                }
                _isOpen = value;
                if (isOpenChanged != null)
                { isOpenChanged(value); }
            }
        }
        public delegate void IsOpenChanged(bool isOepnd);
        public event IsOpenChanged isOpenChanged;
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            Panel p = sender as Panel;
            int top = this.Height / 2;
            int left = 10;
            int right = 10;
            e.Graphics.DrawLine(new Pen(SsSkin.ListitemFontColor, 1F), new Point(left, top), new Point(p.Width - right, top));
        }
        private void pnl_Triangle_Paint(object sender, PaintEventArgs e)
        {
            // Points are fractions of the panel size; on a 20x20 panel the closed shape is
            // (6,5),(13,10),(6,15) and the open shape is (5,6),(15,6),(10,13).
            Point[] PointLeft = { new Point((int)(pnl_Triangle.Width*0.33), (int)(pnl_Triangle.Height*0.25)),
                 new Point((int)(pnl_Triangle.Width*0.66), (int)(pnl_Triangle.Height*0.5)),
                 new Point((int)(pnl_Triangle.Width*0.33), (int)(pnl_Triangle.Height*0.75)) };
            Point[] PointDown = { new Point((int)(pnl_Triangle.Width*0.25), (int)(pnl_Triangle.Height*0.33)),
                 new Point((int)(pnl_Triangle.Width*0.75), (int)(pnl_Triangle.Height*0.33)),
                 new Point((int)(pnl_Triangle.Width*0.5), (int)(pnl_Triangle.Height*0.66))};
            SolidBrush brush = new SolidBrush(SsSkin.ListitemFontColor);
            if (IsOpen)
            { e.Graphics.FillPolygon(brush, PointDown); }
            else
            { e.Graphics.FillPolygon(brush, PointLeft); }
        }
        private void label1_Click(object sender, EventArgs e)
        {
            IsOpen = !IsOpen;
        }
        private void pnl_Triangle_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the marker square, matching its docked height, and moves the label to start
            // just after it.
            if(pnl_Triangle.Height != pnl_Triangle.Width)
            {
                pnl_Triangle.Width = pnl_Triangle.Height;
                label1.Left = pnl_Triangle.Height;
            }
        }

        private void label1_SizeChanged(object sender, EventArgs e)
        {
            // Centres the label vertically whenever its auto-size changes.
            label1.Top = (this.Height - label1.Height) / 2;
        }
    }
}
