namespace Dialogs
{
	using App.Connections;
	using App.Core;
	using Controls;
	using QueryEditor;
	using WinSQL.Logic;
	using WinSQL.Properties;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class CredentialsDialog : BaseForm
	{
		public CredentialsDialog(ConnParamHolder conn)
		{
			this.InitializeComponent();
			this.SetupLangRes();
			m_conn = conn;

			m_buttonCancel.ImageList = ImageCatalog.GetInstance().GetImageList();
			m_buttonCancel.ImageIndex = 243;

			m_buttonTest.ImageList = ImageCatalog.GetInstance().GetImageList();
			m_buttonTest.ImageIndex = 91;
		}

		private void OnTestClick(object sender, EventArgs e)
		{
			m_conn.Options = 64;
			m_conn.Uid = m_textBoxUid.Text;
			m_conn.Pwd = m_textBoxPassword.Text;
			OdbcMetadataConnection connection = new OdbcMetadataConnection();
			ColumnStatusBase status = connection.ConnectWith(m_conn);
			if (status.IsAcceptable(true))
			{
				Logger.ShowMessage(this, Strings.SuccessOperation, Strings.Success);
				DialogResult = DialogResult.OK;
			}
			else
			{
				Logger.ShowMessage(this, Strings.ConnectionFailedWIthDetails + status.DisplayName);
			}
		}

		private void SetupLangRes()
		{
			m_labelPassword.Text = Strings.ConnectionPassword;
			m_labelUid.Text = Strings.UserId3;
			m_buttonTest.Text = Strings.Test;
			m_buttonCancel.Text = Strings.Cancel;
			Text = Strings.UserCredentials;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_components != null)
			{
				m_components.Dispose();
			}
			base.Dispose(disposing);
		}

		private readonly ConnParamHolder m_conn;

		private System.ComponentModel.IContainer m_components = null;

		private System.Windows.Forms.Panel m_panel;

		private System.Windows.Forms.TextBox m_textBoxPassword;

		private System.Windows.Forms.Label m_labelPassword;

		private System.Windows.Forms.TextBox m_textBoxUid;

		private System.Windows.Forms.Label m_labelUid;

		private global::Controls.TransparentImageButton m_buttonTest;

		private global::Controls.TransparentImageButton m_buttonCancel;

		private void InitializeComponent()
		{
			this.m_panel = new System.Windows.Forms.Panel();
			this.m_textBoxPassword = new System.Windows.Forms.TextBox();
			this.m_labelPassword = new System.Windows.Forms.Label();
			this.m_textBoxUid = new System.Windows.Forms.TextBox();
			this.m_labelUid = new System.Windows.Forms.Label();
			this.m_buttonTest = new global::Controls.TransparentImageButton();
			this.m_buttonCancel = new global::Controls.TransparentImageButton();
			this.m_panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.m_panel.Controls.Add(this.m_textBoxPassword);
			this.m_panel.Controls.Add(this.m_labelPassword);
			this.m_panel.Controls.Add(this.m_textBoxUid);
			this.m_panel.Controls.Add(this.m_labelUid);
			this.m_panel.Location = new System.Drawing.Point(12, 12);
			this.m_panel.Name = "panel1";
			this.m_panel.Size = new System.Drawing.Size(274, 80);
			this.m_panel.TabIndex = 0;
			// 
			// textBox3
			// 
			this.m_textBoxPassword.Location = new System.Drawing.Point(97, 39);
			this.m_textBoxPassword.Name = "textBox3";
			this.m_textBoxPassword.PasswordChar = '*';
			this.m_textBoxPassword.Size = new System.Drawing.Size(160, 20);
			this.m_textBoxPassword.TabIndex = 3;
			// 
			// label3
			// 
			this.m_labelPassword.AutoSize = true;
			this.m_labelPassword.Location = new System.Drawing.Point(25, 42);
			this.m_labelPassword.Name = "label3";
			this.m_labelPassword.Size = new System.Drawing.Size(56, 13);
			this.m_labelPassword.TabIndex = 2;
			this.m_labelPassword.Text = "Password:";
			this.m_labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox2
			// 
			this.m_textBoxUid.Location = new System.Drawing.Point(97, 13);
			this.m_textBoxUid.Name = "textBox2";
			this.m_textBoxUid.Size = new System.Drawing.Size(160, 20);
			this.m_textBoxUid.TabIndex = 1;
			// 
			// label2
			// 
			this.m_labelUid.AutoSize = true;
			this.m_labelUid.Location = new System.Drawing.Point(35, 16);
			this.m_labelUid.Name = "label2";
			this.m_labelUid.Size = new System.Drawing.Size(46, 13);
			this.m_labelUid.TabIndex = 0;
			this.m_labelUid.Text = "User Id:";
			this.m_labelUid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnTest
			// 
			this.m_buttonTest.Location = new System.Drawing.Point(28, 104);
			this.m_buttonTest.Name = "btnTest";
			this.m_buttonTest.Size = new System.Drawing.Size(100, 28);
			this.m_buttonTest.TabIndex = 1;
			this.m_buttonTest.Text = "Test";
			this.m_buttonTest.UseVisualStyleBackColor = true;
			this.m_buttonTest.Click += new System.EventHandler(this.OnTestClick);
			// 
			// btnCancel
			// 
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(169, 104);
			this.m_buttonCancel.Name = "btnCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(100, 28);
			this.m_buttonCancel.TabIndex = 2;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// CredentialsDialog
			// 
			this.AcceptButton = ((System.Windows.Forms.IButtonControl)(this.m_buttonTest));
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = ((System.Windows.Forms.IButtonControl)(this.m_buttonCancel));
			this.ClientSize = new System.Drawing.Size(302, 139);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonTest);
			this.Controls.Add(this.m_panel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CredentialsDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Credentials";
			this.m_panel.ResumeLayout(false);
			this.m_panel.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
