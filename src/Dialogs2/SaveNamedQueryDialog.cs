/*
 * Lets the user type a new query name or pick a known one, then writes the confirmed name into a
 * ConnectionSettings description. ShowForQuery fills the combo box from SettingsStore, preloads
 * the current description, shows the dialog modally over the main form, and copies the text back
 * only when OK is pressed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Data.Generation;
using Resources2;
using App.Connections;
using Controls;
using Dialogs;

namespace Dialogs2
{
	/// <summary>
	/// This dialog window is used to name queries that are to be saved.
	/// </summary>
	public class SaveNamedQueryDialog : BaseForm
	{
		private Label queryNameLabel;

		private ComboBox queryNameComboBox;

		private TransparentImageButton okButton;

		private TransparentImageButton cancelButton;

		private IContainer components = null;

		/// <summary>
		/// This is the constructor, it builds the window.
		/// </summary>
		public SaveNamedQueryDialog()
		{
			InitializeComponent();
			ApplyLocalizedStrings();
			cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
			okButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awU);
		}

		/// <summary>
		/// Shows and builds the dialog.
		/// </summary>
		/// <param name="go">The settings whose description receives the chosen name.</param>
		/// <returns>True if the user confirmed the name.</returns>
		public bool ShowForQuery(ConnectionSettings go)
		{
			FillQueryNames();
			// A null description is replaced with LazyStringTable.E(), so the box is always given
			// a string.
			queryNameComboBox.Text = go.Description ?? LazyStringTable.E();
			if (ShowDialog(MainForm.GetInstance()) == DialogResult.OK)
			{
				// The raw combo box text is used, so a freely typed name not in the list is
				// accepted; Cancel leaves go unchanged.
				go.Description = queryNameComboBox.Text;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fills the combobox with the list of named queries known, in ascending order. 
		/// </summary>
		private void FillQueryNames()
		{
			// The combo box has Sorted set in InitializeComponent, so names appear in ascending
			// order whatever order ListSettingNames returns.
			SettingsStore settingsStore = new SettingsStore();
			List<string> queryNames = settingsStore.ListSettingNames(true);
			foreach (string item in queryNames)
			{
				queryNameComboBox.Items.Add(item);
			}
		}

		/// <summary>
		/// Changes the string representations to robust languages.
		/// </summary>
		private void ApplyLocalizedStrings()
		{
			queryNameLabel.Text = WinSQL.Properties.Strings.QueryName;
			okButton.Text = WinSQL.Properties.Strings.Ok;
			cancelButton.Text = WinSQL.Properties.Strings.Cancel;
			Text = WinSQL.Properties.Strings.SaveNamedQuery;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			queryNameLabel = new Label();
			queryNameComboBox = new ComboBox();
			okButton = new TransparentImageButton();
			cancelButton = new TransparentImageButton();
			SuspendLayout();
			queryNameLabel.AutoSize = true;
			queryNameLabel.Location = new System.Drawing.Point(23, 26);
			queryNameLabel.Name = LazyStringTable.zA();
			queryNameLabel.Size = new System.Drawing.Size(69, 13);
			queryNameLabel.TabIndex = 0;
			queryNameLabel.Text = LazyStringTable.BFU();
			queryNameComboBox.FormattingEnabled = true;
			queryNameComboBox.Location = new System.Drawing.Point(26, 43);
			queryNameComboBox.Name = LazyStringTable.BFu();
			queryNameComboBox.Size = new System.Drawing.Size(290, 21);
			queryNameComboBox.Sorted = true;
			queryNameComboBox.TabIndex = 1;
			okButton.DialogResult = DialogResult.OK;
			okButton.ImageAlign = ContentAlignment.MiddleLeft;
			okButton.Location = new System.Drawing.Point(26, 100);
			okButton.Name = LazyStringTable.Zf();
			okButton.Size = new System.Drawing.Size(95, 28);
			okButton.TabIndex = 2;
			okButton.Text = LazyStringTable.aGV();
			okButton.TransparentColor = System.Drawing.Color.White;
			okButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
			cancelButton.Location = new System.Drawing.Point(221, 100);
			cancelButton.Name = LazyStringTable.aGv();
			cancelButton.Size = new System.Drawing.Size(95, 28);
			cancelButton.TabIndex = 3;
			cancelButton.Text = LazyStringTable.aGW();
			cancelButton.TransparentColor = System.Drawing.Color.White;
			cancelButton.UseVisualStyleBackColor = true;
			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new System.Drawing.Size(339, 141);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(queryNameComboBox);
			Controls.Add(queryNameLabel);
			Name = LazyStringTable.BFV();
			StartPosition = FormStartPosition.CenterScreen;
			Text = LazyStringTable.aJq();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
