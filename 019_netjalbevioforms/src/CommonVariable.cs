using System.Drawing;

namespace net.jalbevio.forms
{
    /// <summary>
    /// Shared static palette for tooltips and buttons. The fields are mutable statics, so a change
    /// at run time affects every tooltip or button styled afterwards.
    /// </summary>
    public class CommonVariable
	{
		/// <summary>
		/// Tooltip 문자열 font color. 파란색.
		/// </summary>
		public static Color colorTooltipFont = Color.FromArgb(68, 82, 222);
		/// <summary>
		/// TooltTip 배경색상. 기존 노란색에서 밝은 회색으로 변경.
		/// </summary>
		public static Color colorTooltipBack = Color.FromArgb(246, 246, 246);
		/// <summary>
		/// Tooltip border color. 파스텔톤 파란색..
		/// </summary>
		public static Color colorTooltipBorder = Color.FromArgb(151, 161, 248);
		/// <summary>
		/// 마우스가 올라갔을때의 button 색상.
		/// </summary>
		public static Color colorButtonBackMouseUp = Color.FromArgb(105, 118, 246);
		/// <summary>
		/// 마우스가 올라갔을때의 button 전경색상.
		/// </summary>
		public static Color colorButtonForeMouseUp = Color.White;
		/// <summary>
		/// 마우스가 올라갔을때의 button border color.
		/// </summary>
		public static Color colorButtonBorderMouseUp = Color.FromArgb(151, 161, 248);
		/// <summary>
		/// Button color. Light gray.
		/// </summary>
		public static Color colorButtonBack = Color.FromArgb(225, 225, 225);
		/// <summary>
		/// Button 전경색상. Dark gray.
		/// </summary>
		public static Color colorButtonFore = Color.FromArgb(74, 74, 74);
		/// <summary>
		/// Button border color. Gray.
		/// </summary>
		public static Color colorButtonBorder = Color.FromArgb(170, 170, 170);
	}
}
