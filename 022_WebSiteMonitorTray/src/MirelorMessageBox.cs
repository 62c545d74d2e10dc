using System.Windows.Forms;

namespace WebSiteMonitorTray
{
	/// <summary>
	/// The tray's message boxes, titled with the tray title unless a title is given.
	/// </summary>
	public static class MirelorMessageBox
	{
		public static DialogResult ShowDialog(string message)
		{
			return ShowDialog(Properties.Resources.String_TrayTitle, message);
		}

		public static DialogResult ShowDialog(string title, string message)
		{
			return MessageBox.Show(message, title, MessageBoxButtons.OK);
		}

		/// <summary>
		/// A registration result; with contact, the user is also told where to turn.
		/// </summary>
		public static DialogResult ShowRegistDialog(string title, string message, bool contact)
		{
			return ShowDialog(title, contact ? message + "\n\n" + Properties.Resources.String_MessageBox_RegistAccount : message);
		}
	}
}
