/*
 * A settings page that produces a database connection string, either rebuilt from the parameter
 * holder passed to LoadConnection or typed by the user into a text box. LoadConnection stores the
 * source database and that holder, fills the prerequisites text and must run before the help
 * button or GetConnectionString is used, since both read those fields. The help button opens a
 * separate non-caching connection from the typed string, copies back whatever string that
 * connection ends with, and warns when its DBMS version differs from the source's. The checkbox
 * disables manual entry so the holder's string is returned instead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using App.Connections;
using App.Core;
using Controls;
using Resources2;

using Dialogs;

namespace App.Editing2
{
	public class ConnectionStringPage : UserControl
	{
		public ConnectionStringPage()
		{
			InitializeComponent();
			SetLabelText();
			helpMeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.HelpIcon);
			helpMeButton.Click += new EventHandler(HelpMeClick);
			useExistingCheckBox.Click += new EventHandler(CkbConnStrClick);
		}

		/// <summary>
		/// Runs on Click, after the box has toggled, so the editor and help button are disabled
		/// exactly while GetConnectionString uses connParams.
		/// </summary>
		private void CkbConnStrClick(object sender, System.EventArgs e)
		{			
			connectionStringTextBox.Enabled = !useExistingCheckBox.Checked;
			helpMeButton.Enabled = !useExistingCheckBox.Checked;
		}

		private void HelpMeClick(object sender, System.EventArgs e)
		{  			
			// A fresh NoCache database is used so testing the typed string never touches the
			// loaded source connection.
			Database3 helper = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.CachingMode.NoCache);		
			WinSQL.Logic.ConnParamHolder holder = new WinSQL.Logic.ConnParamHolder();			
			holder.ConnectionString = connectionStringTextBox.Text;
			holder.ParentControl = global::Dialogs.MainForm.GetInstance();
			holder.Options |= 8;
			// Connect works on the holder, so holder.ConnectionString afterwards is the string the
			// user finally accepted, which may differ from the text box.
			ColumnStatusBase status = helper.Connect(holder);
			if (status.IsAcceptable(true))
			{
				string currentVersion = database.GetConnectionInfo().DbmsVersion;
				string newVersion = helper.GetConnectionInfo().DbmsVersion;
				string message = LazyStringTable.GetString8();
				// The mismatch text replaces the default message only when both versions are known
				// and differ, e.g. a source at version 10 and a new target at 12.
				if (!string.IsNullOrEmpty(currentVersion) && !string.IsNullOrEmpty(newVersion) && !currentVersion.Equals(newVersion))
				{
					message = LazyStringTable.StringEntry4453() + newVersion + LazyStringTable.StringEntry4454() + currentVersion  + LazyStringTable.StringEntry4455();
				}
				string connectionString = holder.ConnectionString;
				// An unchanged string always gets a message box, the mismatch text when set and
				// otherwise a standalone notice; a changed string is written back and only reports
				// a mismatch.
				if (connectionStringTextBox.Text.Equals(connectionString))
				{
					if (string.IsNullOrEmpty(message)) Logger.ShowMessageBox(global::Dialogs.MainForm.GetInstance(), LazyStringTable.StringEntry4456(), LazyStringTable.StringEntry4457());
					else Logger.ShowMessageBox(global::Dialogs.MainForm.GetInstance(), message, LazyStringTable.GetString1451());
				}
				else
				{
					connectionStringTextBox.Text = connectionString;
					if (!string.IsNullOrEmpty(message))
					{
						Logger.ShowMessageBox(global::Dialogs.MainForm.GetInstance(), message, LazyStringTable.GetString1451());
					}
				}
			}
			else
			{
				// A failed connection is reported with the status's display name appended.
				Logger.ShowMessageOnMain(LazyStringTable.StringEntry4458() + status.GetDisplayName());
			}
		}
		
		
		// report the connection string
		public string GetConnectionString()
		{
			// The checked state decides the source, matching what CkbConnStrClick enables on
			// screen.
			if (useExistingCheckBox.Checked)
			{
				return connParams.CreateConnectionString();
			}
			else return connectionStringTextBox.Text;
		}
		
		
		/// <summary>
		/// Stores the pair read later by HelpMeClick and GetConnectionString.
		/// </summary>
		public void LoadConnection(Database3 source, WinSQL.Logic.ConnParamHolder holder)
		{	        
			database = source;
			connParams = holder;
			string rdbmsName = source.GetConnectionInfo().BackendRdbmsName;
			// Matching the page's back colour makes the borderless rich text box read as a label.
			prerequisitesRichTextBox.BackColor = this.BackColor;
			string text = LazyStringTable.StringEntry4459() + rdbmsName + LazyStringTable.StringEntry4460() 
			                + Logger.NewLine + Logger.NewLine + LazyStringTable.StringEntry4461();
			prerequisitesRichTextBox.Text = text;
			
			// Prefills the editor around the driver name only when the holder has one; otherwise
			// the box keeps its text.
			if (!String.IsNullOrEmpty(holder.DriverName))
			{
				connectionStringTextBox.Text = LazyStringTable.StringEntry4462() 
				                + holder.DriverName + LazyStringTable.StringEntry4463();
			}

			 // mark the [..] red
			 int x = text.IndexOf('[');
			 // The highlight starts at the first '[' and covers the bracket plus the RDBMS name,
			 // e.g. a 3-letter name colours 4 characters.
			 prerequisitesRichTextBox.SelectionStart = x;
			 prerequisitesRichTextBox.SelectionLength = rdbmsName.Length + 1;
			 prerequisitesRichTextBox.SelectionColor = Color.Red;
		}
		
		private void SetLabelText()
		{
			connectionGroupBox.Text = WinSQL.Properties.Strings.ConnectionString;
			prerequisitesLabel.Text = WinSQL.Properties.Strings.Prerequisites;
			importantLabel.Text = WinSQL.Properties.Strings.Important3;
			specifyLabel.Text = WinSQL.Properties.Strings.SpecifyAConnectionString;
			useExistingCheckBox.Text = WinSQL.Properties.Strings.UseExistingConnectionAttributes;
			helpMeButton.Text = WinSQL.Properties.Strings.HelpMeCreateAString;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Source database whose DBMS version the help button compares against.
		/// </summary>
		private Database3 database;
		/// <summary>
		/// Holder whose CreateConnectionString is returned when the existing attributes are reused.
		/// </summary>
		private WinSQL.Logic.ConnParamHolder connParams;
		private System.ComponentModel.IContainer components = null;
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.connectionGroupBox = new System.Windows.Forms.GroupBox();
			this.prerequisitesLabel = new System.Windows.Forms.Label();
			this.driverNoteLabel = new System.Windows.Forms.Label();
			this.importantLabel = new System.Windows.Forms.Label();
			this.prerequisitesRichTextBox = new System.Windows.Forms.RichTextBox();
			this.connectionStringTextBox = new System.Windows.Forms.TextBox();
			this.specifyLabel = new System.Windows.Forms.Label();
			this.useExistingCheckBox = new System.Windows.Forms.CheckBox();
			this.helpMeButton = new TransparentImageButton();
			this.connectionGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.connectionGroupBox.Controls.Add(this.helpMeButton);
			this.connectionGroupBox.Controls.Add(this.useExistingCheckBox);
			this.connectionGroupBox.Controls.Add(this.specifyLabel);
			this.connectionGroupBox.Controls.Add(this.connectionStringTextBox);
			this.connectionGroupBox.Controls.Add(this.prerequisitesRichTextBox);
			this.connectionGroupBox.Controls.Add(this.importantLabel);
			this.connectionGroupBox.Controls.Add(this.driverNoteLabel);
			this.connectionGroupBox.Controls.Add(this.prerequisitesLabel);
			this.connectionGroupBox.Location = new System.Drawing.Point(14, 10);
			this.connectionGroupBox.Name = LazyStringTable.TextEntry2746();
			this.connectionGroupBox.Size = new System.Drawing.Size(452, 313);
			this.connectionGroupBox.TabIndex = 1;
			this.connectionGroupBox.TabStop = false;
			this.connectionGroupBox.Text = "Connection String";
			this.prerequisitesLabel.AutoSize = true;
			this.prerequisitesLabel.Font = new System.Drawing.Font(LazyStringTable.GetString1652(), 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.prerequisitesLabel.Location = new System.Drawing.Point(15, 25);
			this.prerequisitesLabel.Name = LazyStringTable.TextEntry2652();
			this.prerequisitesLabel.Size = new System.Drawing.Size(86, 14);
			this.prerequisitesLabel.TabIndex = 0;
			this.prerequisitesLabel.Text = "Prerequisites";
			this.driverNoteLabel.Location = new System.Drawing.Point(103, 145);
			this.driverNoteLabel.Name = LazyStringTable.TextEntry2645();
			this.driverNoteLabel.Size = new System.Drawing.Size(343, 41);
			this.driverNoteLabel.TabIndex = 2;
			this.driverNoteLabel.Text = "WinSQL checks if the DRIVER keyword is specified in .UDL and ODBC connection stri" +
				"ngs";
			this.importantLabel.AutoSize = true;
			this.importantLabel.Font = new System.Drawing.Font(LazyStringTable.GetString1652(), 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.importantLabel.Location = new System.Drawing.Point(15, 145);
			this.importantLabel.Name = LazyStringTable.TextEntry2725();
			this.importantLabel.Size = new System.Drawing.Size(72, 14);
			this.importantLabel.TabIndex = 3;
			this.importantLabel.Text = "Important";
			this.prerequisitesRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.prerequisitesRichTextBox.Location = new System.Drawing.Point(18, 43);
			this.prerequisitesRichTextBox.Name = "rtbPrereq";
			this.prerequisitesRichTextBox.Size = new System.Drawing.Size(414, 90);
			this.prerequisitesRichTextBox.TabIndex = 4;
			this.prerequisitesRichTextBox.Text = "";
			this.connectionStringTextBox.Location = new System.Drawing.Point(18, 204);
			this.connectionStringTextBox.Multiline = true;
			this.connectionStringTextBox.Name = "tboxSpecifydConnStr";
			this.connectionStringTextBox.Size = new System.Drawing.Size(414, 68);
			this.connectionStringTextBox.TabIndex = 5;
			this.specifyLabel.AutoSize = true;
			this.specifyLabel.Font = new System.Drawing.Font(LazyStringTable.GetString1652(), 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.specifyLabel.Location = new System.Drawing.Point(15, 187);
			this.specifyLabel.Name = LazyStringTable.TextEntry2643();
			this.specifyLabel.Size = new System.Drawing.Size(156, 14);
			this.specifyLabel.TabIndex = 6;
			this.specifyLabel.Text = "Specify a connection string";
			this.useExistingCheckBox.AutoSize = true;
			this.useExistingCheckBox.Location = new System.Drawing.Point(18, 283);
			this.useExistingCheckBox.Name = "exConnStr";
			this.useExistingCheckBox.Size = new System.Drawing.Size(185, 17);
			this.useExistingCheckBox.TabIndex = 7;
			this.useExistingCheckBox.Text = "Use existing connection settings";
			this.useExistingCheckBox.UseVisualStyleBackColor = true;
			this.helpMeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.helpMeButton.Location = new System.Drawing.Point(257, 278);
			this.helpMeButton.Name = "btnHelpMe";
			this.helpMeButton.Size = new System.Drawing.Size(175, 28);
			this.helpMeButton.TabIndex = 8;
			this.helpMeButton.Text = "Help me create a string";
			this.helpMeButton.TransparentColor = Color.White;
			this.helpMeButton.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.connectionGroupBox);
			this.Name = "uctrlConnString";
			this.Size = new System.Drawing.Size(480, 333);
			this.connectionGroupBox.ResumeLayout(false);
			this.connectionGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.GroupBox connectionGroupBox;
		private System.Windows.Forms.CheckBox useExistingCheckBox;
		private System.Windows.Forms.Label specifyLabel;
		private System.Windows.Forms.TextBox connectionStringTextBox;
		private System.Windows.Forms.RichTextBox prerequisitesRichTextBox;
		private System.Windows.Forms.Label importantLabel;
		private System.Windows.Forms.Label driverNoteLabel;
		private System.Windows.Forms.Label prerequisitesLabel;
		private TransparentImageButton helpMeButton;
		#endregion
	}
}
