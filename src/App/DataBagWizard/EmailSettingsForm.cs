/*
 * Edits the recipients, sender name and sender address of an EmailSettings object in a modal
 * dialog. EditSettings copies the model into the text boxes and shows the form. It writes the
 * boxes back only when the dialog closes with OK, so any other way of closing leaves the model
 * unchanged.
 */
using System.Windows.Forms;
using Controls;

namespace App.DataBagWizard {
	public class EmailSettingsForm : System.Windows.Forms.Form {
		#region Var
			private System.ComponentModel.IContainer components = null;
		
			private System.Windows.Forms.GroupBox grpEmail;
			private TextBox txtSenderEmail;
			private System.Windows.Forms.Label lblSenderEmail;
			private TextBox txtSenderName;
			private System.Windows.Forms.Label lblSenderName;
			private TextBox txtRecipients;
			private System.Windows.Forms.Label lblRecipients;
			private BorderedPanel pnlButtons;
			private TransparentImageButton btnCancel;
			private TransparentImageButton btnOk;
			private System.Windows.Forms.Label lblNote;
			private System.Windows.Forms.Label lblNoteText;
		#endregion
		
		#region Constructors
			/// <summary>
			/// Initializes a new instance of the <see cref="EmailSettingsForm" /> class.
			/// </summary>
			public EmailSettingsForm() {
				InitializeComponent();
				LocalizeForm();

				// Esc triggers the Cancel button, whose Cancel dialog result closes the dialog
				// without saving.
				CancelButton = btnCancel;
			} // EmailSettingsForm
		#endregion

		#region Class Methods
			/// <summary>
			/// Returns true only when the dialog closes with OK, the result btnOk carries from the
			/// designer. The caption set here replaces the one from LocalizeForm. Text is copied
			/// back as typed, so an empty box stores an empty string.
			/// </summary>
			public bool EditSettings(System.Windows.Forms.IWin32Window owner, EmailSettings Model) {
				txtRecipients.Text = Model.Recipients;
				txtSenderName.Text = Model.SenderName;
				txtSenderEmail.Text = Model.SenderEmail;

				btnOk.Image = ImageCatalog.Default().GetImage(ImageCatalog.ImageKey.OkIcon);
				btnCancel.Image = ImageCatalog.Default().GetImage(ImageCatalog.ImageKey.CancelIcon);

				this.Text = WinSQL.Properties.Strings.EmailConfiguration;

				if (ShowDialog(owner) == DialogResult.OK) {
					Model.Recipients = txtRecipients.Text;
					Model.SenderName = txtSenderName.Text;
					Model.SenderEmail = txtSenderEmail.Text;
					return true;
				}
				else {
					return false;
				} // else
			} // EditSettings
			
			private void LocalizeForm() {
				grpEmail.Text = WinSQL.Properties.Strings.EmailConfiguration;
				lblRecipients.Text = WinSQL.Properties.Strings.RecipientSEmailAddress;
				lblSenderName.Text = WinSQL.Properties.Strings.SenderName3;
				lblSenderEmail.Text = WinSQL.Properties.Strings.SenderSEmailAddress;
				btnOk.Text = WinSQL.Properties.Strings.Ok;
				btnCancel.Text = WinSQL.Properties.Strings.Cancel;
				lblNote.Text = WinSQL.Properties.Strings.Note;

				// EditSettings replaces this caption before the dialog is shown.
				this.Text = WinSQL.Properties.Strings.Emailsenderrecipient;
			} // LocalizeForm
		#endregion

		#region Dispose
			protected override void Dispose(bool disposing) {
				if (disposing && (components != null))
				{
					components.Dispose();
				} // if
				
				base.Dispose(disposing);
			} // Dispose
		#endregion
		
		#region InitializeComponent
			private void InitializeComponent() {
				this.grpEmail = new System.Windows.Forms.GroupBox();
				this.lblRecipients = new System.Windows.Forms.Label();
				this.txtRecipients = new System.Windows.Forms.TextBox();
				this.txtSenderName = new System.Windows.Forms.TextBox();
				this.lblSenderName = new System.Windows.Forms.Label();
				this.txtSenderEmail = new System.Windows.Forms.TextBox();
				this.lblSenderEmail = new System.Windows.Forms.Label();
				this.pnlButtons = new BorderedPanel();
				this.btnOk = new TransparentImageButton();
				this.btnCancel = new TransparentImageButton();
				this.lblNote = new System.Windows.Forms.Label();
				this.lblNoteText = new System.Windows.Forms.Label();
				this.grpEmail.SuspendLayout();
				this.pnlButtons.SuspendLayout();
				this.SuspendLayout();
				// 
				// grpEmail
				// 
				this.grpEmail.Controls.Add(this.txtSenderEmail);
				this.grpEmail.Controls.Add(this.lblSenderEmail);
				this.grpEmail.Controls.Add(this.txtSenderName);
				this.grpEmail.Controls.Add(this.lblSenderName);
				this.grpEmail.Controls.Add(this.txtRecipients);
				this.grpEmail.Controls.Add(this.lblRecipients);
				this.grpEmail.Location = new System.Drawing.Point(13, 13);
				this.grpEmail.Name = "grpEmail"; //$NON-NLS-1$
				this.grpEmail.Size = new System.Drawing.Size(312, 175);
				this.grpEmail.TabIndex = 0;
				this.grpEmail.TabStop = false;
				this.grpEmail.Text = "Email Configuration"; //$NON-NLS-1$
				// 
				// lblRecipients
				// 
				this.lblRecipients.AutoSize = true;
				this.lblRecipients.Location = new System.Drawing.Point(7, 20);
				this.lblRecipients.Name = "label1"; //$NON-NLS-1$
				this.lblRecipients.Size = new System.Drawing.Size(131, 13);
				this.lblRecipients.TabIndex = 0;
				this.lblRecipients.Text = "Recipient\'s Email"; //$NON-NLS-1$
				// 
				// txtRecipients
				// 
				this.txtRecipients.Location = new System.Drawing.Point(10, 37);
				this.txtRecipients.Name = "txtRecipients"; //$NON-NLS-1$
				this.txtRecipients.Size = new System.Drawing.Size(283, 20);
				this.txtRecipients.TabIndex = 1;
				// 
				// txtSenderName
				// 
				this.txtSenderName.Location = new System.Drawing.Point(10, 96);
				this.txtSenderName.Name = "txtSenderName"; //$NON-NLS-1$
				this.txtSenderName.Size = new System.Drawing.Size(283, 20);
				this.txtSenderName.TabIndex = 3;
				// 
				// lblSenderName
				// 
				this.lblSenderName.AutoSize = true;
				this.lblSenderName.Location = new System.Drawing.Point(7, 79);
				this.lblSenderName.Name = "lblSenderName"; //$NON-NLS-1$
				this.lblSenderName.Size = new System.Drawing.Size(75, 13);
				this.lblSenderName.TabIndex = 2;
				this.lblSenderName.Text = "Sender\'s Name"; //$NON-NLS-1$
				// 
				// txtSenderEmail
				// 
				this.txtSenderEmail.Location = new System.Drawing.Point(10, 136);
				this.txtSenderEmail.Name = "txtSenderEmail"; //$NON-NLS-1$
				this.txtSenderEmail.Size = new System.Drawing.Size(283, 20);
				this.txtSenderEmail.TabIndex = 5;
				// 
				// lblSenderEmail
				// 
				this.lblSenderEmail.AutoSize = true;
				this.lblSenderEmail.Location = new System.Drawing.Point(7, 119);
				this.lblSenderEmail.Name = "lblSenderEmail"; //$NON-NLS-1$
				this.lblSenderEmail.Size = new System.Drawing.Size(120, 13);
				this.lblSenderEmail.TabIndex = 4;
				this.lblSenderEmail.Text = "Sender\'s Email"; //$NON-NLS-1$
				// 
				// pnlButtons
				// 
				this.pnlButtons.Controls.Add(this.btnCancel);
				this.pnlButtons.Controls.Add(this.btnOk);
				this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.pnlButtons.Location = new System.Drawing.Point(0, 258);
				this.pnlButtons.Name = "panel1"; //$NON-NLS-1$
				this.pnlButtons.Size = new System.Drawing.Size(337, 44);
				this.pnlButtons.TabIndex = 1;
				// 
				// btnOk
				// 
				this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.btnOk.Location = new System.Drawing.Point(230, 9);
				this.btnOk.Name = "btnOk"; //$NON-NLS-1$
				this.btnOk.Size = new System.Drawing.Size(95, 28);
				this.btnOk.TabIndex = 0;
				this.btnOk.Text = "Ok"; //$NON-NLS-1$
				this.btnOk.UseVisualStyleBackColor = true;
				// 
				// btnCancel
				// 
				this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.btnCancel.Location = new System.Drawing.Point(129, 9);
				this.btnCancel.Name = "btnCancel"; //$NON-NLS-1$
				this.btnCancel.Size = new System.Drawing.Size(95, 28);
				this.btnCancel.TabIndex = 1;
				this.btnCancel.Text = "Cancel"; //$NON-NLS-1$
				this.btnCancel.UseVisualStyleBackColor = true;
				// 
				// lblNote
				// 
				this.lblNote.AutoSize = true;
				this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lblNote.Location = new System.Drawing.Point(13, 195);
				this.lblNote.Name = "lblNote"; //$NON-NLS-1$
				this.lblNote.Size = new System.Drawing.Size(38, 13);
				this.lblNote.TabIndex = 2;
				this.lblNote.Text = "Note:"; //$NON-NLS-1$
				// 
				// lblNoteText
				// 
				this.lblNoteText.Location = new System.Drawing.Point(52, 195);
				this.lblNoteText.Name = "lblNoteText"; //$NON-NLS-1$
				this.lblNoteText.Size = new System.Drawing.Size(273, 39);
				this.lblNoteText.TabIndex = 3;
				this.lblNoteText.Text = "If recipient\'s email addresses are 2 or more then use , character as seperator, fill in sender\'s name and email to be able to send email. Sender\'s email must be +5 characters. (+5)"; //$NON-NLS-1$
				// 
				// EmailSettingsForm
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(337, 302);
				this.Controls.Add(this.lblNoteText);
				this.Controls.Add(this.lblNote);
				this.Controls.Add(this.pnlButtons);
				this.Controls.Add(this.grpEmail);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.Name = "EmailSettingsForm"; //$NON-NLS-1$
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				this.Text = "EmailSettingsForm"; //$NON-NLS-1$
				this.grpEmail.ResumeLayout(false);
				this.grpEmail.PerformLayout();
				this.pnlButtons.ResumeLayout(false);
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		#endregion
	}
}
