/*
 * Modal dialog that collects a single name and keeps typed characters such as slashes, quotes and
 * wildcards out of it. The caller uses ShowNameDialog, which may pre-fill the text box and returns
 * null on Cancel or the typed text after OK. The OK button has no DialogResult of its own, so
 * OnOkClick sets one only when the text is not empty, and a blank entry keeps the dialog open.
 */
using App.Core;
using Controls;
using Resources2;
using System;
using System.Windows.Forms;
using WinSQL.Properties;
namespace App.DataBagWizard
{
    /// <summary>
    /// Asks for a friendly name.
    /// </summary>
    public class FriendlyNameForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FriendlyNameForm"/> class.
        /// </summary>
        public FriendlyNameForm()
        {
            InitializeComponent();
            ApplyResources();
            cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            okButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awU);
            okButton.Click += OnOkClick;
            nameTextBox.KeyPress += OnNameKeyPress;
            // This runs after InitializeComponent, so it replaces the designer's assignment of
            // okButton and Escape is bound to the cancel button.
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Blocks characters that are not valid in a file name.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs" /> instance containing the event data.</param>
        private void OnNameKeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            switch (key)
            {
                case '"':
                case '*':
                case '/':
                case '<':
                case '>':
                case '?':
                case '\\':
                case '|':
                    // Marking the key handled drops the character before it reaches the text box.
                    // Any other character, including control keys such as Backspace, passes the
                    // switch untouched.
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Handles the Click event of the OK button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnOkClick(object sender, EventArgs e)
        {
            // Only an empty string is rejected, so a name of three spaces passes this check and is
            // returned as typed.
            if (string.IsNullOrEmpty(nameTextBox.Text))
            {
                Logger.a(Strings.FriendlyNameCannotBeLeftBlank);
                nameTextBox.Focus();
            }
            else
            {
                // Setting DialogResult on a modal form closes it and makes ShowDialog in
                // ShowNameDialog return OK.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="owner">The owner window.</param>
        /// <param name="name">The initial name.</param>
        /// <returns>System.String.</returns>
        public string ShowNameDialog(IWin32Window owner, string name)
        {
            // A null or empty name leaves whatever the text box already holds, so a reused
            // instance still shows its previous entry.
            if (!string.IsNullOrEmpty(name))
            {
                nameTextBox.Text = name;
            }

            // Cancel maps to null. OK returns the text, which OnOkClick has already checked is not
            // empty.
            return ShowDialog(owner) == DialogResult.Cancel ? null : nameTextBox.Text;
        }

        /// <summary>
        /// Applies the localized texts.
        /// </summary>
        private void ApplyResources()
        {
            nameLabel.Text = Strings.FriendlyName2;
            cancelButton.Text = Strings.Cancel;
            okButton.Text = Strings.Ok;
            Text = Strings.SavedGrid;
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private TransparentImageButton cancelButton;
        private TransparentImageButton okButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components in this form, so only the base disposal
            // runs here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            nameLabel = new System.Windows.Forms.Label();
            nameTextBox = new System.Windows.Forms.TextBox();
            cancelButton = new TransparentImageButton();
            okButton = new TransparentImageButton();
            SuspendLayout();
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(13, 13);
            nameLabel.Name = LazyStringTable.zA();
            nameLabel.Size = new System.Drawing.Size(75, 13);
            nameLabel.TabIndex = 0;
            nameLabel.Text = LazyStringTable.aht();
            nameTextBox.Location = new System.Drawing.Point(16, 30);
            nameTextBox.Name = LazyStringTable.ahU();
            nameTextBox.Size = new System.Drawing.Size(256, 20);
            nameTextBox.TabIndex = 1;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(16, 67);
            cancelButton.Name = LazyStringTable.aGv();
            cancelButton.Size = new System.Drawing.Size(95, 28);
            cancelButton.TabIndex = 2;
            cancelButton.Text = LazyStringTable.aGW();
            cancelButton.UseVisualStyleBackColor = true;
            okButton.DialogResult = System.Windows.Forms.DialogResult.None;
            okButton.Location = new System.Drawing.Point(177, 67);
            okButton.Name = LazyStringTable.Zf();
            okButton.Size = new System.Drawing.Size(95, 28);
            okButton.TabIndex = 3;
            okButton.Text = LazyStringTable.aGV();
            okButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = okButton;
            ClientSize = new System.Drawing.Size(284, 114);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(nameTextBox);
            Controls.Add(nameLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = LazyStringTable.ahu();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = LazyStringTable.ahV();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
