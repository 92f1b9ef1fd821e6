/*
 * Shows import progress as a percentage bar and a status line. ReportProgress may be called from
 * any thread and moves the update onto the UI thread.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Resources2;

namespace App.Editing2
{
    public class ImportProgressPanel : UserControl
    {
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.PictureBox importPictureBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private IContainer components = null;

        public ImportProgressPanel()
        {
            InitializeComponent();
            InitializeLocalizedComponents();

            // These limits fix the bar's range at 0 to 100, and UpdateProgress relies on that
            // range.
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;
            // Replaces the status text that InitializeLocalizedComponents just set.
            statusLabel.Text = LazyStringTable.E();
        }

        public void ReportProgress(int i, string str)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the caller until the label and bar have been updated.
                Invoke(new MethodInvoker(delegate
                {
                    UpdateProgress(i, str);
                }));
            }
            else
            {
                UpdateProgress(i, str);
            }
        }

        private void UpdateProgress(int i, string text)
        {
            // The text changes even when the value is rejected below.
            statusLabel.Text = text;

            // A value above 100 is passed to Logger.A with the Error2 level and is not applied, so
            // the bar keeps its last value. A negative value reaches ProgressBar.Value, which
            // throws ArgumentOutOfRangeException for values below Minimum.
            if (i > 100)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.aRo() + i.ToString());
            }
            else
            {
                progressBar.Value = i;
            }
        }

        private void InitializeLocalizedComponents()
        {
            statusGroupBox.Text = WinSQL.Properties.Strings.ImportStatus;
            statusLabel.Text = WinSQL.Properties.Strings.Label;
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
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.importPictureBox = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.statusGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.importPictureBox);
            this.statusGroupBox.Location = new System.Drawing.Point(22, 17);
            this.statusGroupBox.Name = LazyStringTable.aAV();
            this.statusGroupBox.Size = new System.Drawing.Size(501, 203);
            this.statusGroupBox.TabIndex = 1;
            this.statusGroupBox.TabStop = false;
            this.statusGroupBox.Text = LazyStringTable.aEN();
            // 
            // importPictureBox
            // 
            this.importPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.importPictureBox.Image = global::WinSQL.Properties.Resources.ExcelImport;
            this.importPictureBox.Location = new System.Drawing.Point(63, 19);
            this.importPictureBox.Name = LazyStringTable.aRP();
            this.importPictureBox.Size = new System.Drawing.Size(375, 172);
            this.importPictureBox.TabIndex = 1;
            this.importPictureBox.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(22, 227);
            this.progressBar.Name = LazyStringTable.aFS();
            this.progressBar.Size = new System.Drawing.Size(501, 23);
            this.progressBar.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(19, 262);
            this.statusLabel.Name = LazyStringTable.ZH();
            this.statusLabel.Size = new System.Drawing.Size(35, 13);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.Text = LazyStringTable.zA();
            // 
            // ImportProgressPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusGroupBox);
            this.Name = LazyStringTable.aRp();
            this.Size = new System.Drawing.Size(541, 289);
            this.statusGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.importPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
