/*
 * Shows a message dialogue with up to three buttons, where each click stores an
 * InteractionPopupResult in InteractionResult and closes the form, so callers read that property
 * after the dialogue closes. The constructor fills in the texts, tooltips and border colours, then
 * turns timeoutAction into a countdown policy. Under that policy, the expiring countdown either
 * clicks a chosen default button or records TimeOut. A one-second WinForms timer drives the
 * countdown label and makes the default button's border blink until that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Threading;
using net.beltero.WinApis;
using System.Diagnostics;

namespace net.jalbevio.debugReport
{
	public partial class InteractionPopup : Form
	{
		#region  보더 제거 (Aero Form을 false로 설정)
		private const int CS_NOCLOSE = 0x200;

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// OR-ing keeps the base class style bits and adds CS_NOCLOSE, which disables the
				// Close item of the window menu.
				cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;
				return cp;
			}
		}
		#endregion

		#region  Properties
		public InteractionPopupResult InteractionResult { get; set; }
		#endregion

		public InteractionPopup(string title, string btn1, string btn2, string btn3, bool bUseBtn3, int timeoutMs, string timeoutAction)
		{
			StartPosition = FormStartPosition.CenterScreen;

			InitializeComponent();
			initControl();
			// The countdown ends with the dialogue, so a late tick cannot overwrite the result.
			FormClosed += (s, e) => tm?.Dispose();

			this.Text = "Dialogue";
			if (string.IsNullOrWhiteSpace(title))
				title = "";
			lbl_content.Text = title;
			// The label shows the title unwrapped, but its tooltip breaks it into 50-character
			// lines.
			setToolTip(lbl_content, GetNewLineString(title, 50));
			WinApi.SetForegroundWindow(this.Handle);
			WinApi.SetTopMost(this.Handle);

			btn_Resume.Text = btn1;
			btn_Func_1.Text = btn2;
			btn_Func_2.Text = btn3;

			RadButton defaultButton = null;
			bool timeUpIsError = false;
			// Matching ignores case. "button3" only picks a default when the third button is in
			// use, and otherwise becomes a timeout error. Any other text leaves both defaultButton
			// null and timeUpIsError false.
			if (!string.IsNullOrWhiteSpace(timeoutAction))
			{
				string toLow = timeoutAction.ToLower();
				if (toLow.Equals("button1"))
					defaultButton = btn_Resume;
				else if (toLow.Equals("button2"))
					defaultButton = btn_Func_1;
				else if (toLow.Equals("button3"))
				{
					if (bUseBtn3)
						defaultButton = btn_Func_2;
					else
						timeUpIsError = true;
				}
				else if (toLow.Equals("abortaserror"))
					timeUpIsError = true;
			}
			// An empty text makes setToolTip fall back to the button's own text wrapped at 20
			// characters, so these calls must follow the text assignments above.
			setToolTip(btn_Resume, "");
			setToolTip(btn_Func_1, "");
			setToolTip(btn_Func_2, "");

			if (!bUseBtn3)
			{
				btn_Func_2.Enabled = false;
				btn_Func_2.Visible = false;
			}

			btn_Resume.ButtonElement.BorderElement.ForeColor = colorButtonBorder;
			btn_Func_1.ButtonElement.BorderElement.ForeColor = colorButtonBorder;
			btn_Func_2.ButtonElement.BorderElement.ForeColor = colorButtonBorder;

			// A default button needs a positive timeoutMs. For example, "button1" with timeoutMs 0
			// skips this branch and falls through to the fixed 3600-second countdown that ends in
			// TimeOut.
			if (defaultButton != null && timeoutMs > 0)
			{
				InitializeTimerByMs(defaultButton, timeoutMs);
				this.Text = string.Format("Dialogue - (timeout default button: {0})", defaultButton.Text);
				return;
			}
			if (timeUpIsError)
			{
				// A zero or negative timeoutMs gives a timeout that is already past, so the first
				// tick, about one second in, ends the dialogue.
				InitializeTimerByMs(null, timeoutMs);
				this.Text = string.Format("Dialogue - (Fails when the timeout expires.)");
				return;
			}
			else
			{
				InitializeTimer(null, 3600);
				this.Text = string.Format("Dialogue - (Fails when the timeout expires.)");
				return;
			}
		}

		~InteractionPopup()
		{
			if (tm != null)
			{
				tm.Dispose();
				tm = null;
			}
		}

		void initControl()
		{
			pnl_buttons.RootElement.Visibility = ElementVisibility.Visible;
			pnl_content.RootElement.Visibility = ElementVisibility.Visible;
			pnl_main.RootElement.Visibility = ElementVisibility.Visible;
		}

		#region  color define
		Color colorButtonBackMouseUp = Color.FromArgb(105, 118, 246);
		Color colorButtonForeMouseUp = Color.White;
		Color colorButtonBorderMouseUp = Color.FromArgb(151, 161, 248);
		Color colorButtonBack = Color.FromArgb(225, 225, 225);
		Color colorButtonFore = Color.FromArgb(74, 74, 74);
		Color colorButtonBorder = Color.FromArgb(170, 170, 170);
		Color colorTooltipFont = Color.FromArgb(68, 82, 222);
		Color colorTooltipBack = Color.FromArgb(246, 246, 246);
		#endregion
		public void setToolTip(Control c, string text = "")
		{
			string toolString = text;
			if (string.IsNullOrEmpty(text))
			{
				toolString = GetNewLineString(c.Text);
			}
			// Each call creates a separate owner-drawn ToolTip, so Tooltip_Draw does the painting
			// and the colours set here are the ones it uses.
			ToolTip tt = new ToolTip { OwnerDraw = true };
			tt.Draw += new DrawToolTipEventHandler(Tooltip_Draw);
			tt.BackColor = colorTooltipBack;
			tt.ForeColor = colorTooltipFont;
			tt.SetToolTip(c, toolString);
		}

		private void Tooltip_Draw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			float width = 1;
			using (Pen p = new Pen(colorButtonBorderMouseUp, width))
			{
				// The rectangle is shrunk by the pen width so its right and bottom edges land
				// inside the tooltip bounds instead of being clipped.
				e.Graphics.DrawRectangle(p, new Rectangle(0, 0, e.Bounds.Width - (int)width, e.Bounds.Height - (int)width));
			}
			e.DrawText(TextFormatFlags.VerticalCenter);
		}

		#region  Event
		private void btn_Resume_Click(object sender, EventArgs e)
		{
			InteractionResult = InteractionPopupResult.Resume;
			Close();
		}

		private void btn_Func_1_Click(object sender, EventArgs e)
		{
			InteractionResult = InteractionPopupResult.Step1;
			Close();
		}

		private void btn_Func_2_Click(object sender, EventArgs e)
		{
			InteractionResult = InteractionPopupResult.Step2;
			Close();
		}

		private void btn_MouseHover(object sender, EventArgs e)
		{
			RadButton rBtn = (RadButton)sender;
			rBtn.BackColor = colorButtonBackMouseUp;
			rBtn.ForeColor = colorButtonForeMouseUp;
			rBtn.ButtonElement.BorderElement.ForeColor = colorButtonBorderMouseUp;
		}

		private void btn_MouseLeave(object sender, EventArgs e)
		{
			RadButton rBtn = (RadButton)sender;
			rBtn.BackColor = colorButtonBack;
			rBtn.ForeColor = colorButtonFore;
			rBtn.ButtonElement.BorderElement.ForeColor = colorButtonBorder;
		}
		#endregion
		private string GetNewLineString(string tooltipString, int maxLength = 20)
		{
			// Null, whitespace-only and short strings come back unchanged.
			if (!string.IsNullOrWhiteSpace(tooltipString))
				if (tooltipString.Length > maxLength)
				{
					int index = 0;
					List<string> splitCon = new List<string>();
					while (index < tooltipString.Length)
					{
						// For example, 45 characters with maxLength 20 gives chunks of 20, 20 and
						// 5, which are joined with "\n" after the trailing newline is cut.
						string sub = tooltipString.Substring(index, Math.Min(maxLength, tooltipString.Length - index));
						index += maxLength;
						splitCon.Add(sub);
					}

					string newCon = "";
					foreach (string s in splitCon)
					{
						newCon += s + "\n";
					}
					newCon = newCon.Substring(0, newCon.Length - 1);
					tooltipString = newCon;
				}
			return tooltipString;
		}

		#region  Timer
		private System.Windows.Forms.Timer tm;
		private RadButton defaultBtn;
		Stopwatch sw;
		TimeSpan tsTimeout;
		void InitializeTimer(RadButton button, int timeoutSecond)
		{
			defaultBtn = button;
			tm = new System.Windows.Forms.Timer();
			// The first tick comes one interval after Start, so the countdown label stays empty
			// for the first second.
			tm.Interval = 1000;		// 1000ms = 1s
			tm.Tick += new EventHandler(Tm_Countdown);
			tm.Start();
			tsTimeout = new TimeSpan(0,0,timeoutSecond);
			sw = Stopwatch.StartNew();
		}

		void InitializeTimerByMs(RadButton button, int timeoutMs)
		{
			defaultBtn = button;
			tm = new System.Windows.Forms.Timer();
			tm.Interval = 1000;     // 1000ms = 1s
			tm.Tick += new EventHandler(Tm_Countdown);
			tm.Start();
			tsTimeout = new TimeSpan(0, 0, 0,0,timeoutMs);
			sw = Stopwatch.StartNew();
		}

		bool toggleBtn = false;
		readonly TimeSpan TempSec = new TimeSpan(0, 0, 1);
		private void Tm_Countdown(object sender, EventArgs e)
		{
			if (defaultBtn != null)
			{
				// toggleBtn flips on every tick, so the default button's border alternates between
				// red and orange once per second.
				if (toggleBtn)
				{
					defaultBtn.ButtonElement.BorderElement.ForeColor = Color.Red;
					defaultBtn.ButtonElement.BorderElement.BackColor = Color.Red;
				}
				else
				{
					defaultBtn.ButtonElement.BorderElement.ForeColor = Color.Orange;
					defaultBtn.ButtonElement.BorderElement.BackColor = Color.Orange;
				}
				toggleBtn = !toggleBtn;
			}
			TimeSpan tsCount = tsTimeout - sw.Elapsed;
			// Fractions above half a second round the shown value up. With 2.7 s left,
			// Milliseconds is 700 and the label reads 00.00:00:03. Once the remaining time is
			// negative, Milliseconds is negative and nothing is added.
			if (tsCount.Milliseconds > 500)
			{
				tsCount += TempSec;
			}
			radLabel_Timer.Text = tsCount.ToString(@"dd\.hh\:mm\:ss");

			if (tsTimeout < sw.Elapsed)
			{
				// The timer is stopped and cleared before the click or close runs, so no further
				// tick fires and the FormClosed handler finds tm already null.
				tm.Stop();
				tm.Dispose();
				tm = null;

				if (defaultBtn != null)	// default button exists
					defaultBtn.PerformClick();
				else
					TimeoutByNotUserinput();
			}
		}

		/// <summary>
		/// Timeouts produce an error
		/// </summary>
		private void TimeoutByNotUserinput()
		{
			InteractionResult = InteractionPopupResult.TimeOut;
			Close();
		}
		#endregion
	}
}
