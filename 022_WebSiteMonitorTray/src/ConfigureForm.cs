using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace WebSiteMonitorTray
{
	/// <summary>
	/// The settings window: a property grid on UxRobotProperty, named and described in the culture ci.
	/// Read-only when the settings password was not given.
	/// </summary>
	public class ConfigureForm : Form
	{
		public static CultureInfo ci = CultureInfo.CurrentUICulture;

		private PropertyGrid propertyGrid;

		public ConfigureForm(string title, string url, string version, bool readOnly)
		{
			UxRobotProperty property = new UxRobotProperty();
			if (readOnly)
			{
				TypeDescriptor.AddAttributes(property, new ReadOnlyAttribute(true));
			}

			this.propertyGrid = new PropertyGrid();
			this.propertyGrid.Dock = DockStyle.Fill;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.SelectedObject = property;

			this.Controls.Add(this.propertyGrid);
			this.ClientSize = new System.Drawing.Size(480, 560);
			this.Icon = Properties.Resources.MIRELOR_PAM_Service;
			this.Name = "ConfigureForm";
			this.Text = string.IsNullOrEmpty(version) ? title : string.Format("{0} ({1})", title, version);
		}
	}
}
