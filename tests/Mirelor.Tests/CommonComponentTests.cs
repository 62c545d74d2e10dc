using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonComponent;
using Telerik.WinControls.Primitives;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>Shows controls in a form on one UI thread (under Xvfb) and raises their input handlers.</summary>
    internal static class Ui
    {
        public static void Show(Action<Form> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // Mono posts every WinForms SynchronizationContext callback to one control, made on the first thread that made
                    // a control; each test has its own UI thread, so that control is made again on this one.
                    var posts = new Control();
                    posts.CreateControl();
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, posts);
                    using (var form = new Form { Width = 400, Height = 300 })
                    {
                        form.Show();
                        body(form);
                    }
                }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.ToString());
        }

        public static T Add<T>(Form form, T control) where T : Control
        {
            form.Controls.Add(control);
            Pump();
            return control;
        }

        public static void Pump(int ms = 200)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10)) Application.DoEvents();
        }

        /// <summary>Calls a protected On... method, as the input the control receives would.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() == typeof(HandledMouseEventArgs) ? typeof(MouseEventArgs) : e.GetType() }, null)
                .Invoke(control, new object[] { e });
            Pump(50);
        }
    }

    [Collection("WinForms")]
    public class CommonComponentTests
    {
        private static Color Border(SSTextBox box) => ((BorderPrimitive)box.TextBoxElement.GetChildAt(2)).ForeColor;

        [Fact]
        public void SSTextBox_StripsEmojiMarksBracesAndInvalidInputAndAppendsDrops()
        {
            Ui.Show(form =>
            {
                var box = Ui.Add(form, new SSTextBox { Width = 300, Watermark = "Type here" });
                Assert.Equal("Type here", box.NullText);

                box.Text = "ab\U0001F600c";
                Ui.Pump();
                Assert.Equal("abc", box.Text);

                box.Text = "{{a}} {{b";
                Assert.Equal(Color.Orange, Border(box));
                box.Text = "{{a}}";
                Assert.Equal(Color.Empty, Border(box));

                box.BorderColor = Color.Blue;
                box.invalidate = true;
                Assert.Equal(Color.Red, Border(box));
                Ui.Raise(box, "OnGotFocus", EventArgs.Empty);
                Assert.False(box.invalidate);
                Assert.Equal(Color.Blue, Border(box));

                box.Text = "x";
                Ui.Raise(box, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Text, "y"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Ui.Raise(box, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "/a", "/b" }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("xy/a;/b", box.Text);

                // A triple click selects all.
                box.Select(0, 0);
                for (int i = 0; i < 3; i++) Ui.Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(box.Text.Length, box.SelectionLength);
            });
        }

        [Fact]
        public void SSTextBox_OverflowingTextShowsButtonThatOpensLivePopOut()
        {
            Ui.Show(form =>
            {
                var box = Ui.Add(form, new SSTextBox { Width = 100 });
                Button button = box.Controls.OfType<Button>().Single();
                box.Text = new string('W', 40);
                Ui.Pump();
                Assert.True(button.Visible);

                box.Width = 200;
                Ui.Pump();
                Assert.Equal(200 - button.Width - 3, button.Left);

                button.PerformClick();
                Ui.Pump();
                TextBoxForm popOut = Application.OpenForms.OfType<TextBoxForm>().Single();
                Assert.Equal(new Size(box.Width * 2, box.Height * 10), popOut.Size);
                MyRadTextBox editor = popOut.Controls.OfType<MyRadTextBox>().Single();
                Assert.Equal(box.Text, editor.Text);
                editor.Text = "short";
                Ui.Pump();
                Assert.Equal("short", box.Text);
                Assert.False(button.Visible);
                popOut.Close();
            });
        }

        [Fact]
        public void SSButton_SwapsImagesWithMouseStateAndDrawsInvalidDot()
        {
            Ui.Show(form =>
            {
                Image normal = new Bitmap(40, 20), over = new Bitmap(40, 20), down = new Bitmap(40, 20);
                var button = Ui.Add(form, new SSButton { Size = new Size(40, 20), Normal = normal, Over = over, Down = down });
                Assert.Same(normal, button.BackgroundImage);
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.Same(over, button.BackgroundImage);
                Ui.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Same(down, button.BackgroundImage);
                Ui.Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Same(over, button.BackgroundImage);
                Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
                Assert.Same(normal, button.BackgroundImage);

                button.invalidate = true;
                using (var shot = new Bitmap(40, 20))
                {
                    button.DrawToBitmap(shot, new Rectangle(0, 0, 40, 20));
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(6, 6).ToArgb());
                }
                Ui.Raise(button, "OnClick", EventArgs.Empty);
                Assert.False(button.invalidate);
            });
        }

        [Fact]
        public void SSCheckBox_RadioUnchecksItsGroupUnderParentControlOnly()
        {
            Ui.Show(form =>
            {
                var panel = Ui.Add(form, new Panel { Dock = DockStyle.Fill });
                SSCheckBox Box(string group, SSCheckBox.OptionButtonType type)
                {
                    var b = new SSCheckBox { GroupName = group, OptionButton = type, ParentControl = panel };
                    panel.Controls.Add(b);
                    return b;
                }
                var a = Box("g", SSCheckBox.OptionButtonType.Exclusive);
                var b2 = Box("g", SSCheckBox.OptionButtonType.radio);
                var other = Box("h", SSCheckBox.OptionButtonType.Exclusive);
                var plain = Box(null, SSCheckBox.OptionButtonType.None);
                Ui.Pump();

                other.Checked = true;
                a.Checked = true;
                Ui.Raise(plain, "OnClick", EventArgs.Empty);
                b2.Checked = true;
                Assert.Equal(new[] { false, true, true, true }, new[] { a.Checked, b2.Checked, other.Checked, plain.Checked });

                Ui.Raise(b2, "OnClick", EventArgs.Empty);
                Assert.True(b2.Checked);
                Ui.Raise(plain, "OnClick", EventArgs.Empty);
                Assert.False(plain.Checked);
            });
        }

        [Fact]
        public void SSComboBoxAndSSNumericUpDown_FlagInvalidAndSwallowTheWheel()
        {
            Ui.Show(form =>
            {
                var combo = Ui.Add(form, new SSComboBox { BorderColor = Color.Blue });
                combo.invalidate = true;
                combo.Refresh();
                Assert.True(combo.invalidate);
                Ui.Raise(combo, "OnGotFocus", EventArgs.Empty);
                Assert.False(combo.invalidate);
                Assert.Equal(Color.Blue, combo.BorderColor);

                // Mono's UpDownBase raises no MouseWheel event: the number box's handler is called as the event would.
                var number = Ui.Add(form, new SSNumericUpDown { Top = 40 });
                Action<MouseEventArgs> numberWheel = e => typeof(SSNumericUpDown).GetMethod("SSComboBox_MouseWheel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(number, new object[] { number, e });
                foreach (Action<MouseEventArgs> turn in new Action<MouseEventArgs>[] { e => Ui.Raise(combo, "OnMouseWheel", e), numberWheel })
                {
                    var wheel = new HandledMouseEventArgs(MouseButtons.None, 0, 1, 1, 120);
                    turn(wheel);
                    Assert.True(wheel.Handled);
                    // Mono raises a plain MouseEventArgs for the wheel.
                    turn(new MouseEventArgs(MouseButtons.None, 0, 1, 1, 120));
                }
            });
        }

        [Fact]
        public void SSTreeView_SwallowsDoubleClickOnCheckBoxOnly()
        {
            Ui.Show(form =>
            {
                var tree = Ui.Add(form, new SSTreeView { CheckBoxes = true, Dock = DockStyle.Fill });
                TreeNode node = tree.Nodes.Add("node one");
                node.Nodes.Add("child");
                Ui.Pump();
                int y = node.Bounds.Top + node.Bounds.Height / 2;
                int checkX = Enumerable.Range(0, node.Bounds.Left).First(x => tree.HitTest(x, y).Location == TreeViewHitTestLocations.StateImage) + 1;

                void DoubleClick(int x)
                {
                    Cursor.Position = tree.PointToScreen(new Point(x, y));
                    Ui.Pump(50);
                    var message = Message.Create(tree.Handle, 0x203, (IntPtr)1, (IntPtr)((y << 16) | x));
                    typeof(SSTreeView).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { message });
                    Ui.Pump(50);
                }
                DoubleClick(checkX);
                Assert.False(node.Checked);
                DoubleClick(node.Bounds.Left + 5);
                Assert.True(node.IsExpanded);
            });
        }

        [Fact]
        public void SSList_RaisesAddedAndAddedRange()
        {
            var list = new SSList<string>();
            string seen = "";
            list.added += item => seen += item;
            list.addedRange += items => seen += "[" + string.Join(",", items) + "]";
            list.Add("a");
            list.AddRange(new[] { "b", "c" });
            Assert.Equal("a[b,c]", seen);
            Assert.Equal(new[] { "a", "b", "c" }, list);
        }

        [Theory]
        [InlineData("plain ascii", false, "plain ascii")]
        [InlineData("sun \u2600 arrow \u2192 ok", false, "sun \u2600 arrow \u2192 ok")]
        [InlineData("smile \U0001F600!", true, "smile !")]
        [InlineData("\u2764\uFE0F\u200D\U0001F525 hot", true, " hot")]
        [InlineData("\u2600\u200D\U0001F600", true, "\u2600")]
        [InlineData("\uFE0Fa", true, "a")]
        public void StringCheckUtil_KeepsBmpSymbolsAndRemovesOtherEmoji(string input, bool hasEmoji, string cleaned)
        {
            Assert.Equal(hasEmoji, StringCheckUtil.IsContainsEmoji(input));
            Assert.Equal(cleaned, StringCheckUtil.RemoveEmojis(input));
        }
    }
}
