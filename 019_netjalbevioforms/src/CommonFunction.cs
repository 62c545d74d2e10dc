using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace net.jalbevio.forms
{
	public class CommonFunction
	{
		/// <summary>
		/// 주어진 컨트롤에 새로 정의된 tooltip을 설정한다.
		/// 기본적으로 기존 노란색에서 pastel 계열의 TooltTip 색상으로 변경하여 주고,
		/// text를 입력하지 않는 경우 기본 컨트롤의 text를 이용하여 tooltip을 구성한다.
		/// </summary>
		public void SetToolTip(Control c, string text = "", bool useNewLine = false)
		{
			// A new ToolTip is created on every call and never disposed, so calling this
			// repeatedly for one control stacks several tooltips on it.
			ToolTip tools = new ToolTip();
			string newString = text;
			// Non-short-circuit OR: the control's own Text is used only when no text is given,
			// and the chosen text is split into lines.
			if (string.IsNullOrEmpty(text) | useNewLine)
			{
				newString = GetNewLineString(string.IsNullOrEmpty(text) ? c.Text : text);
			}
			tools.OwnerDraw = true;
			tools.Draw += new DrawToolTipEventHandler(Tooltip_Draw);
			tools.BackColor = CommonVariable.colorTooltipBack;
			tools.ForeColor = CommonVariable.colorTooltipFont;
			tools.SetToolTip(c, newString);
		}

		/// <summary>
		/// Tooltip OwnerDraw시 실행 함수.
		/// 기본적으로 border만 해당 색상으로 감싸도록만 설정하고 나머지 부분은 tooltip 에서 설정한 기본 색상이 적용되도록 설정함.
		/// 추가적인 설정이 필요한 경우 해당 함수를 구현한 위치에 별도로 함수를 구현하여 재정의 하도록 한다.
		/// </summary>
		public void Tooltip_Draw(object sender, DrawToolTipEventArgs e)
		{
			// Draw the standard background.
			e.DrawBackground();

			// Draw the custom border.
			float borderWidth = 1;
			// Only the border is drawn here. Background and text use the tooltip's BackColor and
			// ForeColor set by the caller.
			using (Pen p = new Pen(CommonVariable.colorTooltipBorder, borderWidth))
			{
				// The +/- 1 lets us draw just inside the e.Bounds rectangle.
				e.Graphics.DrawRectangle(p, new Rectangle(0, 0,
					e.Bounds.Width - (int)borderWidth, e.Bounds.Height - (int)borderWidth));
			}

			// Text is drawn after the border so the border never covers it.
			e.DrawText(TextFormatFlags.VerticalCenter);
		}

		/// <summary>
		/// 입력한 tooltipString을 maxLength 길이 단위로 나누어 줄바꿈 함.
		/// maxDisplayLine가 0보다 큰 경우 최대 표출 라인 수를 maxDisplayLine 만큼으로 제한하고,
		/// 이때 desplayDetailText 을 최종줄에 추가함.
		/// 문자열이 maxLength 이하인 경우 desplayDetailText 가 있으면 다음 줄에 추가함.
		/// </summary>
		public string GetNewLineString(string tooltipString, int maxLength = 20, int maxDisplayLine = 0, string desplayDetailText = "")
		{
			// Only strings longer than maxLength are split. Null, blank or short strings fall to
			// the else branch and are returned unchanged unless detail text is added.
			if (!string.IsNullOrWhiteSpace(tooltipString) && tooltipString.Length > maxLength)
			{
				int i = 0;
				var splitedStringList = new List<string>();
				while (i < tooltipString.Length)
				{
					// The last chunk takes whatever remains. For example, 45 chars with maxLength
					// 20 gives chunks of 20, 20 and 5.
					string spText = tooltipString.Substring(i, Math.Min(maxLength, tooltipString.Length - (i)));
					i = i + maxLength;
					splitedStringList.Add(spText);

					// With maxDisplayLine 2 and a 45-char string, the result is two chunks plus
					// the detail text as a third line. An empty detail text still adds an empty
					// line.
					if (maxDisplayLine > 0 && splitedStringList.Count == maxDisplayLine)
					{
						splitedStringList.Add(desplayDetailText);
						break;
					}
				}
				string formatResult = string.Empty;
				foreach (string s in splitedStringList)
				{
					formatResult += s + "\n";
				}
				// Drops the trailing newline added after the last element.
				formatResult = formatResult.Substring(0, formatResult.Length - "\n".Length);
				tooltipString = formatResult;
			}
			else if (!string.IsNullOrWhiteSpace(tooltipString) && !string.IsNullOrWhiteSpace(desplayDetailText))
			{
				tooltipString = tooltipString + "\n" + desplayDetailText;
			}

			return tooltipString;
		}

		/// <summary>
		/// 기본 색상이 적용된 OwnerDraw tooltip 생성.
		/// </summary>
		public ToolTip GetDefaultOptionTooltip()
		{
			//New ToolTip 
			var tooltip = new ToolTip();
			tooltip.OwnerDraw = true;
			tooltip.Draw += new DrawToolTipEventHandler(Tooltip_Draw);
			tooltip.BackColor = CommonVariable.colorTooltipBack;
			tooltip.ForeColor = CommonVariable.colorTooltipFont;

			return tooltip;
		}
	}
}
