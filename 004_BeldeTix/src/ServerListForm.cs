using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using net.beltero.bsl.utils;

namespace BeldeTix
{
    /// <summary>
    /// Edits the server list (.mirelor-rpa-config.yaml): one row per server, a column per setting; Save writes the file
    /// back, after which the launcher reloads its server combo box.
    /// </summary>
    public class ServerListForm : Form
    {
        private readonly DataGridView grid_Servers;
        private readonly ServerUtil su = new ServerUtil();

        public ServerListForm()
        {
            grid_Servers = new DataGridView { Name = "grid_Servers", Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btn_Cancel = new Button { Name = "btn_Cancel", Text = Resource.TextLib.Cancel, DialogResult = DialogResult.Cancel };
            Button btn_Save = new Button { Name = "btn_Save", Text = Resource.TextLib.Save };
            btn_Save.Click += btn_Save_Click;
            buttons.Controls.Add(btn_Cancel);
            buttons.Controls.Add(btn_Save);
            Controls.Add(grid_Servers);
            Controls.Add(buttons);
            CancelButton = btn_Cancel;
            ClientSize = new Size(800, 300);
            StartPosition = FormStartPosition.CenterParent;
            Name = "ServerListForm";
            Text = "Server";

            List<Dictionary<string, string>> entries = su.readEntries();
            List<string> columns = new List<string> { "HostAlias" };
            columns.AddRange(entries.SelectMany(x => x.Keys).Where(k => !columns.Contains(k)).Distinct().ToList());
            foreach (string column in columns)
                grid_Servers.Columns.Add(column, column);
            foreach (Dictionary<string, string> entry in entries)
                grid_Servers.Rows.Add(columns.Select(c => entry.ContainsKey(c) ? (object)entry[c] : null).ToArray());
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            List<Dictionary<string, string>> entries = new List<Dictionary<string, string>>();
            foreach (DataGridViewRow row in grid_Servers.Rows)
            {
                if (row.IsNewRow || string.IsNullOrWhiteSpace(Convert.ToString(row.Cells["HostAlias"].Value)))
                    continue;
                Dictionary<string, string> entry = new Dictionary<string, string>();
                foreach (DataGridViewColumn column in grid_Servers.Columns)
                {
                    string value = Convert.ToString(row.Cells[column.Index].Value);
                    if (!string.IsNullOrWhiteSpace(value))
                        entry[column.Name] = value.Trim();
                }
                entries.Add(entry);
            }
            su.saveEntries(entries);
            DialogResult = DialogResult.OK;
        }
    }
}
