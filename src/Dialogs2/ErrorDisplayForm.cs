/*
 * Shows a modal dialog with a headline message and one MessagePanel per dictionary entry. Each
 * panel is given the entry's key and trimmed value and sits inside a scrollable, bordered area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Editing2;
using Controls;

namespace Dialogs2 {
	public class ErrorDisplayForm : BaseForm {
		#region Var
			private System.ComponentModel.IContainer components = null;
		
			private Panel pnlTop;
			private System.Windows.Forms.Label lblMessage;
			private Panel pnlBottom;
			private TransparentImageButton btnClose;
			private Panel pnlMain;
		#endregion

		#region Constructors
			/// <summary>
			/// Initializes a new instance of the <see cref="ErrorDisplayForm" /> class.
			/// </summary>
			public ErrorDisplayForm() {
				InitializeComponent();
				LocalizeForm();

				// These settings override the designer's: the form is centered on its owner, 450
				// pixels wide and resizable as a tool window.
				StartPosition = FormStartPosition.CenterParent;
				Width = 450;
				FormBorderStyle = FormBorderStyle.SizableToolWindow;
			} // ErrorDisplayForm
		#endregion
		
		#region Class methods
			/// <summary>
			/// Fills the dialog, shows it and blocks until it closes; the close button's Cancel
			/// result and CancelButton let Esc close it. Each entry's panel is docked to the top of
			/// pnlMain, whose AutoScroll adds a scrollbar once the panels outgrow it.
			/// </summary>
			public void ShowErrorDetails(System.Windows.Forms.IWin32Window owner, Dictionary<string, string> Items, string Caption, string DefaultMessage) {
				Text = Caption;
				lblMessage.Text = DefaultMessage;

				pnlMain.BorderStyle = BorderStyle.FixedSingle;
				CancelButton = btnClose;

				foreach (KeyValuePair<string, string> Item in Items) {
					var p = new MessagePanel(){ Dock = DockStyle.Top };
					p.SetMessage(Item.Key, Item.Value.Trim());
					pnlMain.Controls.Add(p);
				}

				ShowDialog(owner);
			} // ShowErrorDetails

			private void LocalizeForm() {
				lblMessage.Text = WinSQL.Properties.Strings.Label;
				btnClose.Text = WinSQL.Properties.Strings.Close;

				this.Text = WinSQL.Properties.Strings.Errordisplayer;
			} // LocalizeForm
		#endregion
		
		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		#endregion
		
		#region InitializeComponent
			private void InitializeComponent() {
				this.pnlTop = new System.Windows.Forms.Panel();
				this.lblMessage = new System.Windows.Forms.Label();
				this.pnlBottom = new System.Windows.Forms.Panel();
				this.btnClose = new TransparentImageButton();
				this.pnlMain = new System.Windows.Forms.Panel();
				this.pnlTop.SuspendLayout();
				this.pnlBottom.SuspendLayout();
				this.SuspendLayout();
				// 
				// pnlTop
				// 
				this.pnlTop.Controls.Add(this.lblMessage);
				this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
				this.pnlTop.Location = new System.Drawing.Point(0, 0);
				this.pnlTop.Name = "panel1"; //$NON-NLS-1$
				this.pnlTop.Size = new System.Drawing.Size(348, 52);
				this.pnlTop.TabIndex = 0;
				// 
				// lblMessage
				// 
				this.lblMessage.AutoSize = true;
				this.lblMessage.Location = new System.Drawing.Point(10, 10);
				this.lblMessage.Name = "lblHint"; //$NON-NLS-1$
				this.lblMessage.Size = new System.Drawing.Size(35, 13);
				this.lblMessage.TabIndex = 0;
				this.lblMessage.Text = "label1"; //$NON-NLS-1$
				// 
				// pnlBottom
				// 
				this.pnlBottom.Controls.Add(this.btnClose);
				this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.pnlBottom.Location = new System.Drawing.Point(0, 234);
				this.pnlBottom.Name = "panel2"; //$NON-NLS-1$
				this.pnlBottom.Size = new System.Drawing.Size(348, 54);
				this.pnlBottom.TabIndex = 1;
				// 
				// btnClose
				// 
				this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.btnClose.Location = new System.Drawing.Point(16, 14);
				this.btnClose.Name = "btnClose"; //$NON-NLS-1$
				this.btnClose.Size = new System.Drawing.Size(95, 28);
				this.btnClose.TabIndex = 0;
				this.btnClose.Text = "Close"; //$NON-NLS-1$
				this.btnClose.UseVisualStyleBackColor = true;
				// 
				// pnlMain
				// 
				this.pnlMain.AutoScroll = true;
				this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlMain.Location = new System.Drawing.Point(0, 52);
				this.pnlMain.Name = "pnlMain"; //$NON-NLS-1$
				this.pnlMain.Size = new System.Drawing.Size(348, 182);
				this.pnlMain.TabIndex = 2;
				// 
				// ErrorDisplayForm
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(348, 288);
				this.Controls.Add(this.pnlMain);
				this.Controls.Add(this.pnlBottom);
				this.Controls.Add(this.pnlTop);
				this.Name = "ErrorDisplayForm";  //$NON-NLS-1$
				this.Text = "ErrorDisplayForm"; //$NON-NLS-1$
				this.pnlTop.ResumeLayout(false);
				this.pnlTop.PerformLayout();
				this.pnlBottom.ResumeLayout(false);
				this.ResumeLayout(false);
			}
		#endregion
	}
}
