/*
 * Shared helpers for the editor's forms. Key handlers keep number text boxes to digits, minus and
 * one decimal point. Drawing routines scale screenshot-space rectangles and points into
 * picture-box space and draw capture overlays, creating and disposing their own pens. Busy-wait
 * delays keep the message loop running, and RunUI routes work to a form's thread. The RunUI
 * overloads without a form use the static MainForm; while it is null, actions run on the caller's
 * thread.
 */
using CommonComponent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace net.beltero.pc.scenarioeditorUtils
{
    public static class ControlEventUtil
    {
        public static void txt_NumberTBox_KeyDown(object sender, KeyEventArgs e)
        {
       
            // Key values 48–57 are the top-row digits, 96–105 the keypad digits and 189 the minus
            // key. Delete, Left and Right are compared by KeyData, which includes modifiers, so
            // Shift+Left is not among them. Any other key is marked handled and logged.
            if (!(e.KeyValue >= 48 && e.KeyValue <= 57) && !(e.KeyValue >= 96 && e.KeyValue <= 105) && e.KeyValue != 189 && e.KeyData != Keys.Delete && e.KeyData != Keys.Left && e.KeyData != Keys.Right)
            {
                System.Console.WriteLine("Key data is not Number format : {0}", e.KeyData);
                e.Handled = true;

                return;
            }
            
            System.Console.WriteLine("Key Down Event : {0} /  {1} /  {2} / {3}", e.KeyCode, e.KeyData, e.KeyValue, e.Handled);
        }

        public static void txt_NumberTBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Letters, symbols such as '+', and whitespace are refused. Control characters such as
            // backspace, and punctuation such as '-' and '.', pass these tests.
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }

            // A decimal point is refused when the text already holds one, so at most one '.' can
            // be typed; the same rule runs for SSTextBox senders.
            if ((sender as TextBox) is TextBox 
                && (e.KeyChar == '.') && (((TextBox)sender).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }

            if ((sender as SSTextBox) is SSTextBox
                && (e.KeyChar == '.') && (((SSTextBox)sender).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Draws the crop and search boxes, then a click marker, an OCR area or a change-image
        /// area, then the recognised-text box, all scaled from screenshot pixels to the picture
        /// box. Indices 0 and 1 of the result hold the outer crop and search frames in picture-box
        /// coordinates. An index stays Rectangle.Empty when its box is not drawn.
        /// </summary>
        public static Rectangle[] drawRectangle(System.Drawing.Graphics graphics,  Size imageSize, Size pictureBoxSize, Rectangle cropRect, Rectangle searchRect, Rectangle ocrRect, Rectangle changeImageRect, Rectangle recognizedTextRect, Point clickPoint, Point parentWindowPointAtScreenshot,bool isEvent, bool isOcr,bool isChangeImage,bool useBaseImage)
        {

            Rectangle[] retRect = new Rectangle[2];

            double widthRatio = 0, heightRatio = 0;
            // A 1000-pixel-wide image in a 500-pixel box gives widthRatio 0.5.
            widthRatio = ((double)pictureBoxSize.Width / (double)imageSize.Width);
            heightRatio = ((double)pictureBoxSize.Height / (double)imageSize.Height);

            Pen drawPenOne = new Pen(Color.Blue);
            Pen drawPenTwo = new Pen(Color.Red);
            // Pens built from a colour alone are one pixel wide, and Inset alignment keeps each
            // stroke inside its rectangle.
            drawPenOne.Alignment = PenAlignment.Inset;
            drawPenTwo.Alignment = PenAlignment.Inset;
            Rectangle rectDraw, rect;
            int x = 0, y = 0, rectWidth = 0, rectHeight = 0;
            drawPenOne.DashStyle = DashStyle.DashDot;
            drawPenTwo.DashStyle = DashStyle.DashDot;
            //Crop
            x = (int)((cropRect.X + parentWindowPointAtScreenshot.X) * widthRatio - drawPenOne.Width);
            // The parent window's screenshot offset is added before scaling, and the box grows by
            // one pen width; e.g. crop X 200, offset 100, ratio 0.5 and pen width 1 give x = 149.
            y = (int)((cropRect.Y + parentWindowPointAtScreenshot.Y) * heightRatio - drawPenOne.Width);
            rectWidth = (int)((cropRect.Width) * widthRatio + drawPenOne.Width);
            rectHeight = (int)((cropRect.Height) * heightRatio + drawPenOne.Width);


            // Crop and search boxes are hidden only when a change image is shown without the base
            // image.
            if (!isChangeImage || (isChangeImage && useBaseImage))
                graphics.DrawRectangle(drawPenOne, x, y, rectWidth, rectHeight);

            // The red frame sits one red-pen width outside the blue one on every side.
            x = x - (int)drawPenTwo.Width;
            y = y - (int)drawPenTwo.Width;
            rectWidth = (int)(rectWidth + drawPenTwo.Width * 2);
            rectHeight = (int)(rectHeight + drawPenTwo.Width * 2);

            if (!isChangeImage || (isChangeImage && useBaseImage))
            { 
                graphics.DrawRectangle(drawPenTwo, x, y, rectWidth, rectHeight);
                retRect[0] = new Rectangle(x, y, rectWidth, rectHeight);
            }

            drawPenOne.DashStyle = DashStyle.Solid;
            drawPenTwo.DashStyle = DashStyle.Solid;
            //Search
            x = (int)((searchRect.X + parentWindowPointAtScreenshot.X) * widthRatio - drawPenOne.Width);
            // The search box is placed from the parent window offset alone, not from the crop.
            y = (int)((searchRect.Y + parentWindowPointAtScreenshot.Y) * heightRatio - drawPenOne.Width);
            rectWidth = (int)((searchRect.Width) * widthRatio + drawPenOne.Width);
            rectHeight = (int)((searchRect.Height) * heightRatio + drawPenOne.Width);

            // Only the top-left corner and the size are clamped; a width at or above the box width
            // becomes box width - 3. A box starting far right can still run past the edge.
            if (x < (int)drawPenOne.Width)
            {
                x = (int)drawPenOne.Width;
            }
            if (y < (int)drawPenOne.Width)
            {
                y = (int)drawPenOne.Width;
            }
            if (rectWidth >= pictureBoxSize.Width)
            {
                rectWidth = pictureBoxSize.Width - 3;
            }
            if (rectHeight >= pictureBoxSize.Height)
            {
                rectHeight = pictureBoxSize.Height - 3;
            }
            if (!isChangeImage || (isChangeImage && useBaseImage))
                graphics.DrawRectangle(drawPenOne, x, y, rectWidth, rectHeight);

            x = x - (int)drawPenTwo.Width;
            y = y - (int)drawPenTwo.Width;
            rectWidth = (int)(rectWidth + drawPenTwo.Width * 2);
            rectHeight = (int)(rectHeight + drawPenTwo.Width * 2);

            if (!isChangeImage || (isChangeImage && useBaseImage))
            {
                graphics.DrawRectangle(drawPenTwo, x, y, rectWidth, rectHeight);
                retRect[1] = new Rectangle(x, y, rectWidth, rectHeight);
            }


            //Click display

            if (isEvent && !isOcr)
            {
                // The click point is relative to the crop box. A 6×6 filled dot sits inside an 8×8
                // red ring. Because the branches are chained, the change-image overlay appears
                // only for steps that are neither events nor OCR.
                rect = new Rectangle((int)((clickPoint.X + cropRect.X + parentWindowPointAtScreenshot.X) * widthRatio) - 3, (int)((clickPoint.Y + cropRect.Y + parentWindowPointAtScreenshot.Y) * heightRatio) - 3, 6, 6);
                rectDraw = new Rectangle((int)((clickPoint.X + cropRect.X + parentWindowPointAtScreenshot.X) * widthRatio) - 4, (int)((clickPoint.Y + cropRect.Y + parentWindowPointAtScreenshot.Y) * heightRatio) - 4, 8, 8);
               
                graphics.DrawEllipse(drawPenTwo, rectDraw);
                graphics.DrawEllipse(drawPenOne, rect);
                graphics.FillEllipse(Brushes.Red, rect);
            }
            else if (isOcr)
            {

                drawPenOne.Color = Color.Cyan;
                drawPenTwo.Color = Color.Violet;
                //Crop
                x = (int)((ocrRect.X + cropRect.X + parentWindowPointAtScreenshot.X) * widthRatio - drawPenOne.Width);
                y = (int)((ocrRect.Y + cropRect.Y + parentWindowPointAtScreenshot.Y) * heightRatio - drawPenOne.Width);
                rectWidth = (int)((ocrRect.Width) * widthRatio + drawPenOne.Width);
                rectHeight = (int)((ocrRect.Height) * heightRatio + drawPenOne.Width);

                graphics.DrawRectangle(drawPenOne, x, y, rectWidth, rectHeight);

                x = x - (int)drawPenTwo.Width;
                y = y - (int)drawPenTwo.Width;
                rectWidth = (int)(rectWidth + drawPenTwo.Width * 2);
                rectHeight = (int)(rectHeight + drawPenTwo.Width * 2);

                graphics.DrawRectangle(drawPenTwo, x, y, rectWidth, rectHeight);
            }

            else if (isChangeImage)
            {
                drawPenOne.Color = Color.Pink;
                drawPenTwo.Color = Color.LightGreen;
                //Crop
                x = (int)((changeImageRect.X + (useBaseImage ? cropRect.X : 0) + parentWindowPointAtScreenshot.X) * widthRatio - drawPenOne.Width);
                // The change-image area is offset by the crop box only when the base image is
                // used.
                y = (int)((changeImageRect.Y + (useBaseImage ? cropRect.Y : 0) + parentWindowPointAtScreenshot.Y) * heightRatio - drawPenOne.Width);
                rectWidth = (int)((changeImageRect.Width) * widthRatio + drawPenOne.Width);
                rectHeight = (int)((changeImageRect.Height) * heightRatio + drawPenOne.Width);

                graphics.DrawRectangle(drawPenOne, x, y, rectWidth, rectHeight);

                x = x - (int)drawPenTwo.Width;
                y = y - (int)drawPenTwo.Width;
                rectWidth = (int)(rectWidth + drawPenTwo.Width * 2);
                rectHeight = (int)(rectHeight + drawPenTwo.Width * 2);

                graphics.DrawRectangle(drawPenTwo, x, y, rectWidth, rectHeight);
            }


            // Drawn only for OCR event steps with a non-empty result; this box is relative to the
            // search box, not the crop box.
            if (isEvent & isOcr  && recognizedTextRect.Width > 0 && recognizedTextRect.Height > 0)
            {
               
                drawPenOne.Color = Color.LightSeaGreen;
                drawPenTwo.Color = Color.GreenYellow;
                x = (int)(( recognizedTextRect.X + searchRect.X + parentWindowPointAtScreenshot.X) * widthRatio - drawPenOne.Width);
                y = (int)(( recognizedTextRect.Y + searchRect.Y + parentWindowPointAtScreenshot.Y) * heightRatio - drawPenOne.Width);
                rectWidth = (int)(( recognizedTextRect.Width ) * widthRatio + drawPenOne.Width);
                rectHeight = (int)(( recognizedTextRect.Height ) * heightRatio + drawPenOne.Width);
                graphics.DrawRectangle(drawPenOne, x, y, rectWidth, rectHeight);

                x = x - (int)drawPenTwo.Width;
                y = y - (int)drawPenTwo.Width;
                rectWidth = (int)(rectWidth + drawPenTwo.Width * 2);
                rectHeight = (int)(rectHeight + drawPenTwo.Width * 2);

                graphics.DrawRectangle(drawPenTwo, x, y, rectWidth, rectHeight);

                drawPenTwo.Color = Color.Red;
                // Without a click point, the marker goes to the text's centre; e.g. a 40×20 text
                // box gives (20, 10) relative to its top-left.
                if (clickPoint.IsEmpty)
                {
                   clickPoint = new Point(recognizedTextRect.Width/2, recognizedTextRect.Height/2);
                }
                rect = new Rectangle((int)((recognizedTextRect.X + searchRect.X + parentWindowPointAtScreenshot.X + clickPoint.X) * widthRatio) - 3, (int)((recognizedTextRect.Y + searchRect.Y + parentWindowPointAtScreenshot.Y + clickPoint.Y) * heightRatio) - 3, 6, 6);
                rectDraw = new Rectangle((int)((recognizedTextRect.X + searchRect.X + parentWindowPointAtScreenshot.X + clickPoint.X) * widthRatio) - 4, (int)((recognizedTextRect.Y + searchRect.Y + parentWindowPointAtScreenshot.Y + clickPoint.Y) * heightRatio) - 4, 8, 8);
                graphics.DrawEllipse(drawPenTwo, rectDraw);
                graphics.DrawEllipse(drawPenOne, rect);
                graphics.FillEllipse(Brushes.Red, rect);

            }

            if (drawPenOne != null)
            {
                drawPenOne.Dispose();
            }
            if (drawPenTwo != null)
            {
                drawPenTwo.Dispose();
            }

            return retRect;
        }

        /// <summary>
        /// Draws the same marker as drawRectangle, taking the point as raw screenshot pixels with
        /// no crop or window offset.
        /// </summary>
        public static void drawDot(System.Drawing.Graphics graphics, Size imageSize, Size pictureBoxSize, Point clickPoint )
        {

            double widthRatio = 0, heightRatio = 0;
            widthRatio = ((double)pictureBoxSize.Width / (double)imageSize.Width);
            heightRatio = ((double)pictureBoxSize.Height / (double)imageSize.Height);

            Pen drawPenOne = new Pen(Color.Blue);
            Pen drawPenTwo = new Pen(Color.Red);

            Rectangle rectDraw, rect;

            rect = new Rectangle((int)((clickPoint.X) * widthRatio) - 3, (int)((clickPoint.Y) * heightRatio) - 3, 6, 6);
            rectDraw = new Rectangle((int)((clickPoint.X) * widthRatio) - 4, (int)((clickPoint.Y) * heightRatio) - 4, 8, 8);
            graphics.DrawEllipse(drawPenTwo, rectDraw);
            graphics.DrawEllipse(drawPenOne, rect);
            graphics.FillEllipse(Brushes.Red, rect);

            if (drawPenOne != null)
            {
                drawPenOne.Dispose();
            }
            if (drawPenTwo != null)
            {
                drawPenTwo.Dispose();
            }


        }





        /// <summary>
        /// Waits MS milliseconds while DoEvents pumps messages, so other UI events can run during
        /// the wait. The lambda runs synchronously and refreshes ThisMoment on each turn. The wait
        /// reads the wall clock, so a clock change alters its length.
        /// </summary>
        public static System.DateTime Delay(int MS)
        {
            System.DateTime ThisMoment = System.DateTime.Now;
            System.TimeSpan duration = new System.TimeSpan(0, 0, 0, 0, MS);
            System.DateTime AfterWards = ThisMoment.Add(duration);
            while (AfterWards >= ThisMoment)
            {
                new MethodInvoker(() => {
                    System.Windows.Forms.Application.DoEvents();
                    ThisMoment = System.DateTime.Now;
                }).Invoke();
            }
            return System.DateTime.Now;
        }

        /// <summary>
        /// The same wait timed by a Stopwatch, which clock changes do not affect; zero or negative
        /// ms returns at once.
        /// </summary>
        public static void DelayNew(int ms)
        {
            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            while (sw.ElapsedMilliseconds < ms) {
                new MethodInvoker(() => {
                    System.Windows.Forms.Application.DoEvents();
                }).Invoke();
            };


        }

        public static void SuspendLayout(Control control)
        {
        }
        public static void ResumeLayout(Control control)
        {
        }

        /// <summary>
        /// Off-thread RunUI(Form, Action) calls take this lock, so they run one at a time.
        /// </summary>
        static object obj = new object();
        public static Form MainForm = null;

        public static void RunUI(MethodInvoker action)
        {
            RunUI(MainForm, action);
        }
        public static void RunUI(System.Action action)
        {
            RunUI(MainForm, action);
        }


        /// <summary>
        /// Form.Invoke blocks until the action has run on the form's thread. This overload takes no
        /// lock.
        /// </summary>
        public static void RunUI(Form MainForm, MethodInvoker action)
        {
            if (MainForm != null)
                MainForm.Invoke(action);
            else
                action();

        }

        public static void RunUI(Form MainForm, System.Action action)
        {

            // Calls already on the form's thread run directly without the lock; other threads
            // hold the lock while Invoke waits on the UI thread.
            if (MainForm != null && !MainForm.InvokeRequired)
            {
                action();
                return;
            }
            // With a null form, the action runs under the lock on the caller's thread.
            lock (obj)
            {
                if (MainForm != null)
                    MainForm.Invoke(action);
                else
                    action();
            }
        }

    }
}
