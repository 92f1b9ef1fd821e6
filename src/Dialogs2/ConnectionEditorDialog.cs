using System;
using System.Drawing;
using System.Windows.Forms;
using App.Core;

namespace Dialogs2
{
    /// <summary>
    /// Adds or edits one JDBC data source of the JDBC manager: its name, the JDBC driver (one of
    /// the driver list's), the connection URL, the user and the password (kept encrypted).
    /// The flag chooses the registry as ConnectionListForm does: system or per-user.
    /// </summary>
    public class ConnectionEditorDialog : Form
    {
        private readonly bool system;
        private readonly TextBox dsnBox = new TextBox { Width = 300 };
        private readonly ComboBox driverCombo = new ComboBox { Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox urlBox = new TextBox { Width = 300 };
        private readonly TextBox uidBox = new TextBox { Width = 300 };
        private readonly TextBox pwdBox = new TextBox { Width = 300, UseSystemPasswordChar = true };
        private string editedDsn;

        public ConnectionEditorDialog(bool system)
        {
            this.system = system;
            Text = WinSQL.Properties.Strings.JdbcMgr;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var grid = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            AddRow(grid, WinSQL.Properties.Strings.DataSourceName, dsnBox);
            AddRow(grid, WinSQL.Properties.Strings.JdbcDriverName, driverCombo);
            AddRow(grid, WinSQL.Properties.Strings.ConnectionString, urlBox);
            AddRow(grid, WinSQL.Properties.Strings.UserId, uidBox);
            AddRow(grid, WinSQL.Properties.Strings.ConnectionPassword, pwdBox);
            // None keeps the dialog open on a click. OnOk sets OK itself, and only after the entry
            // is saved.
            var ok = new Button { Text = WinSQL.Properties.Strings.Ok, DialogResult = DialogResult.None };
            var cancel = new Button { Text = WinSQL.Properties.Strings.ButtonCancel, DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            grid.Controls.Add(buttons);
            grid.SetColumnSpan(buttons, 2);
            Controls.Add(grid);
            AcceptButton = ok;
            CancelButton = cancel;

            driverCombo.Items.AddRange(DriverList.Load().GetDriverNames(false).ToArray());
        }

        private static void AddRow(TableLayoutPanel grid, string caption, Control box)
        {
            grid.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            grid.Controls.Add(box);
        }

        /// <summary>
        /// Fills the dialog with the data source of that name, which OK then replaces.
        /// </summary>
        public void LoadEntry(string dsn)
        {
            DatabaseSettings settings = DataSourceRegistry.Load(system).FindDataSource(dsn);
            if (settings == null)
            {
                return;
            }
            // The original name is kept so that OK can remove the old entry, which allows the name
            // to be changed.
            editedDsn = settings.Dsn;
            dsnBox.Text = settings.Dsn;
            // A stored driver missing from the driver list is added to it so the entry still shows
            // that driver. A null driver appears as an empty item.
            if (!driverCombo.Items.Contains(settings.DriverName ?? ""))
            {
                driverCombo.Items.Add(settings.DriverName ?? "");
            }
            driverCombo.SelectedItem = settings.DriverName ?? "";
            urlBox.Text = settings.Url;
            uidBox.Text = settings.Uid;
            pwdBox.Text = settings.Password?.Reveal();
        }

        private void OnOk(object sender, EventArgs e)
        {
            string dsn = dsnBox.Text.Trim();
            // An empty name and a missing driver give the same message.
            if (dsn.Length == 0 || driverCombo.SelectedItem == null)
            {
                Logger.ShowMessage(this, WinSQL.Properties.Strings.PleaseSpecifyAFriendlyNameForThisConnectionString);
                return;
            }
            // Loaded again here rather than reused from LoadEntry.
            DataSourceRegistry registry = DataSourceRegistry.Load(system);
            if (editedDsn != null)
            {
                // Removed first, so saving under an unchanged name does not trip the duplicate
                // check below. If the add then fails, the removal happened only in this loaded
                // copy, because Save is never reached.
                registry.RemoveDataSource(editedDsn);
            }
            var settings = new DatabaseSettings
            {
                Dsn = dsn,
                DriverName = driverCombo.SelectedItem.ToString(),
                Url = urlBox.Text.Trim(),
                Uid = uidBox.Text.Trim(),
                Password = new ProtectedValue().Protect(pwdBox.Text)
            };
            if (!registry.AddDataSource(settings))
            {
                Logger.ShowMessage(this, dsn + " " + WinSQL.Properties.Strings.Exists);
                return;
            }
            registry.Save();
            // Set only after Save returns, so OK is reported only for a saved entry.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
