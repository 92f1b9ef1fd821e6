/*
 * Shows a SQL script in a modal dialog built around a Scintilla editor, from which the text can be
 * copied to the clipboard or saved to a file. The constructor lays out the panels and buttons and
 * applies resource strings. It then creates the editor in InitializeEditor and places it in the
 * fill panel. ShowScript sets the title and text and opens the dialog.
 */
using System;
using System.Windows.Forms;
using App.Core;
using Controls;
using WinSQL.Properties;
using App.Editing;

namespace Dialogs
{
	public class SqlScriptDialog : BaseForm
	{
		private Panel Panel1;
		private global::ScintillaNET.Scintilla scriptEditor;

		#region required designer code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Panel1 = new System.Windows.Forms.Panel();
            this.BTCopy = new TransparentImageButton();
            this.BTSave = new TransparentImageButton();
            this.BTClose = new TransparentImageButton();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.BTCopy);
            this.Panel1.Controls.Add(this.BTSave);
            this.Panel1.Controls.Add(this.BTClose);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel1.Location = new System.Drawing.Point(0, 280);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(449, 49);
            this.Panel1.TabIndex = 0;
            // 
            // BTCopy
            // 
            this.BTCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTCopy.Location = new System.Drawing.Point(213, 10);
            this.BTCopy.Name = "BTCopy";
            this.BTCopy.Size = new System.Drawing.Size(95, 28);
            this.BTCopy.TabIndex = 2;
            this.BTCopy.Text = "&Copy";
            this.BTCopy.TransparentColor = System.Drawing.Color.White;
            this.BTCopy.UseVisualStyleBackColor = true;
            this.BTCopy.Click += new System.EventHandler(this.BTCopy_Click);
            // 
            // BTSave
            // 
            this.BTSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTSave.Location = new System.Drawing.Point(112, 10);
            this.BTSave.Name = "BTSave";
            this.BTSave.Size = new System.Drawing.Size(95, 28);
            this.BTSave.TabIndex = 1;
            this.BTSave.Text = "&Save";
            this.BTSave.TransparentColor = System.Drawing.Color.White;
            this.BTSave.UseVisualStyleBackColor = true;
            this.BTSave.Click += new System.EventHandler(this.BTSave_Click);
            // 
            // BTClose
            // 
            this.BTClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTClose.Location = new System.Drawing.Point(11, 10);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(95, 28);
            this.BTClose.TabIndex = 0;
            this.BTClose.Text = "Close";
            this.BTClose.TransparentColor = System.Drawing.Color.White;
            this.BTClose.UseVisualStyleBackColor = true;
            // 
            // Panel2
            // 
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel2.Location = new System.Drawing.Point(0, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(449, 280);
            this.Panel2.TabIndex = 1;
            // 
            // SQLScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 329);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.Panel1);
            this.Name = "SQLScriptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQLScriptForm";
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Blocks until the dialog closes, because ShowDialog is modal. scriptEditor must already
		/// exist, which the constructor ensures by calling InitializeEditor.
		/// </summary>
		public void ShowScript( string sqlScript, string windowTitle, IWin32Window owner )
		{
			Text = windowTitle;
			scriptEditor.Text = sqlScript;
			ShowDialog( owner );
		}

		private void BTCopy_Click( object o, EventArgs eventArgs )
		{
			// Copies the SQL Script

			scriptEditor.SelectAll();

			scriptEditor.Copy();
			// Collapsing the selection to position 0 leaves the caret at the start with nothing
			// highlighted once the whole text has been copied.
			scriptEditor.SelectionStart = 0;
			scriptEditor.SelectionEnd = 0;

		}

		private void BTSave_Click( object o, EventArgs eventArgs )
		{
			// Saves the SQL Script to a file

			var saveFileDialog
			= new SaveFileDialog
			{
				Filter = Strings.SQLScriptFilter,
				FilterIndex = 0,
				DefaultExt = Strings.SqlScriptDefaultExtension,
				RestoreDirectory = true,
			};

			// Cancelling the file dialog returns without writing anything.
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			FileHelper.WriteText(scriptEditor.Text, saveFileDialog.FileName, false);
		}

		private void UpdateLanguageStrings()
		{
			BTCopy.Text = Strings.Copy;
			BTSave.Text = Strings.Save;
			BTClose.Text = Strings.Close;

			Text = Strings.Sqlscriptform;
		}
		private Panel Panel2;
		private TransparentImageButton BTCopy;
		private TransparentImageButton BTSave;
		private TransparentImageButton BTClose;

		public SqlScriptDialog()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Update Language string object resources
			UpdateLanguageStrings();

			// Runs after InitializeComponent, because it adds the editor to Panel2 and sets images
			// on buttons that method creates.
			InitializeEditor();

			// With BTClose as CancelButton, Escape presses it, and its DialogResult of Cancel
			// closes the dialog.
			this.CancelButton = BTClose;
		}
		private void InitializeEditor()
		{

			this.scriptEditor
				= new ScintillaNET.Scintilla
				{ Dock = DockStyle.Fill };
			StyleManager.ApplyEditorStyles( this.scriptEditor );

			this.Panel2.Controls.Add( this.scriptEditor );

			this.BTClose.Image = ImageCatalog.GetInstance().GetImage( ImageCatalog.ImageKey.TableCancel );
			this.BTCopy.Image = ImageCatalog.GetInstance().GetImage( ImageCatalog.ImageKey.Copy );
			this.BTSave.Image = ImageCatalog.GetInstance().GetImage( ImageCatalog.ImageKey.Save );
		}
	}
}
