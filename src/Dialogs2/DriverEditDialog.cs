/*
 * Lets the user point one ConnectionEntry at a driver jar file and confirm the choice. Browse
 * fills the path box. Open checks that the path exists, stores it on the entry and loads the jar's
 * drivers on a worker thread. On success the entry's class name is kept or replaced, and the
 * dialog's result becomes OK through the UI thread.
 */
namespace Dialogs2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using App.Core;
    using Controls;
    using Resources2;

    public class DriverEditDialog : BaseForm
    {
        private readonly ConnectionEntry drivers;
        private Panel panelDetail2;
        private Label labelDocumentation;
        private Label labelDownloadPage;
        private Label labelDownloadInfo;
        private TransparentImageButton downloadButton;
        private Label labelJarFile;
        private Label lblHowItWorks;
        private TransparentImageButton buttonOK;
        private TextBox editor;
        private TransparentImageButton openButton;
        private TransparentImageButton browseButton;
        private Label statusLabel;
        private IContainer components = null;
        /// <summary>
        /// The entry is held by reference and edited in place, so every change made here shows
        /// through the caller's object.
        /// </summary>
        public DriverEditDialog(ConnectionEntry drivers)
        {
            this.InitializeComponent();
            this.drivers = drivers;
            this.buttonOK.ImageList = ImageCatalog.GetInstance().GetImageList();
            this.buttonOK.ImageIndex = 243;
            this.openButton.ImageList = ImageCatalog.GetInstance().GetImageList();
            this.openButton.ImageIndex = 242;
            this.statusLabel.Text = LazyStringTable.InitialStatus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelDetail2 = new System.Windows.Forms.Panel();
            this.buttonOK = new TransparentImageButton();
            this.openButton = new TransparentImageButton();
            this.labelDocumentation = new System.Windows.Forms.Label();
            this.labelDownloadPage = new System.Windows.Forms.Label();
            this.labelDownloadInfo = new System.Windows.Forms.Label();
            this.downloadButton = new TransparentImageButton();
            this.labelJarFile = new System.Windows.Forms.Label();
            this.lblHowItWorks = new System.Windows.Forms.Label();
            this.editor = new System.Windows.Forms.TextBox();
            this.browseButton = new TransparentImageButton();
            this.statusLabel = new System.Windows.Forms.Label();
            this.panelDetail2.SuspendLayout();
            this.SuspendLayout();
            this.panelDetail2.Controls.Add(this.statusLabel);
            this.panelDetail2.Controls.Add(this.buttonOK);
            this.panelDetail2.Controls.Add(this.openButton);
            this.panelDetail2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDetail2.Location = new System.Drawing.Point(0, 227);
            this.panelDetail2.Name = "Drivers";
            this.panelDetail2.Size = new System.Drawing.Size(535, 57);
            this.panelDetail2.TabIndex = 0;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new System.Drawing.Point(308, 17);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "Help";
            this.buttonOK.TransparentColor = System.Drawing.Color.White;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.openButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.openButton.Location = new System.Drawing.Point(423, 17);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(100, 28);
            this.openButton.TabIndex = 9;
            this.openButton.Text = "Open";
            this.openButton.TransparentColor = System.Drawing.Color.White;
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            this.labelDocumentation.AutoSize = true;
            this.labelDocumentation.Location = new System.Drawing.Point(21, 19);
            this.labelDocumentation.Name = "labelDocumentation";
            this.labelDocumentation.Size = new System.Drawing.Size(242, 13);
            this.labelDocumentation.TabIndex = 1;
            this.labelDocumentation.Text = "For more information, click Help.";
            this.labelDownloadPage.AutoSize = true;
            this.labelDownloadPage.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelDownloadPage.Location = new System.Drawing.Point(21, 44);
            this.labelDownloadPage.Name = "labelJdbcDriversDownloadPage";
            this.labelDownloadPage.Size = new System.Drawing.Size(48, 13);
            this.labelDownloadPage.TabIndex = 2;
            this.labelDownloadPage.Text = "Example:";
            this.labelDownloadInfo.AutoSize = true;
            this.labelDownloadInfo.Location = new System.Drawing.Point(77, 44);
            this.labelDownloadInfo.Name = LazyStringTable.DownloadInfoLabelName();
            this.labelDownloadInfo.Size = new System.Drawing.Size(377, 13);
            this.labelDownloadInfo.TabIndex = 3;
            this.labelDownloadInfo.Text = LazyStringTable.DownloadInfoText();
            this.downloadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.downloadButton.Location = new System.Drawing.Point(80, 69);
            this.downloadButton.Name = LazyStringTable.DownloadButtonName();
            this.downloadButton.Size = new System.Drawing.Size(100, 28);
            this.downloadButton.TabIndex = 4;
            this.downloadButton.Text = LazyStringTable.GetString477();
            this.downloadButton.TransparentColor = System.Drawing.Color.White;
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.buttonGeneral_Click);
            this.labelJarFile.AutoSize = true;
            this.labelJarFile.Location = new System.Drawing.Point(77, 130);
            this.labelJarFile.Name = LazyStringTable.JarFileLabelName();
            this.labelJarFile.Size = new System.Drawing.Size(220, 13);
            this.labelJarFile.TabIndex = 6;
            this.labelJarFile.Text = LazyStringTable.JarFileText();
            this.lblHowItWorks.AutoSize = true;
            this.lblHowItWorks.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblHowItWorks.Location = new System.Drawing.Point(21, 130);
            this.lblHowItWorks.Name = LazyStringTable.JarStepLabelName();
            this.lblHowItWorks.Size = new System.Drawing.Size(48, 13);
            this.lblHowItWorks.TabIndex = 5;
            this.lblHowItWorks.Text = LazyStringTable.JarStepText();
            this.editor.Location = new System.Drawing.Point(80, 146);
            this.editor.Name = LazyStringTable.JarPathTextBoxName();
            this.editor.Size = new System.Drawing.Size(431, 20);
            this.editor.TabIndex = 7;
            this.browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.browseButton.Location = new System.Drawing.Point(80, 172);
            this.browseButton.Name = LazyStringTable.BrowseButtonName();
            this.browseButton.Size = new System.Drawing.Size(100, 28);
            this.browseButton.TabIndex = 8;
            this.browseButton.Text = LazyStringTable.BrowseText();
            this.browseButton.TransparentColor = System.Drawing.Color.White;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(24, 17);
            this.statusLabel.Name = "lblStatus";
            this.statusLabel.Size = new System.Drawing.Size(35, 13);
            this.statusLabel.TabIndex = 11;
            this.statusLabel.Text = "Status";
            this.AcceptButton = this.openButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(535, 284);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.labelJarFile);
            this.Controls.Add(this.lblHowItWorks);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.labelDownloadInfo);
            this.Controls.Add(this.labelDownloadPage);
            this.Controls.Add(this.labelDocumentation);
            this.Controls.Add(this.panelDetail2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JdbcDriversDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JDBC Drivers";
            this.panelDetail2.ResumeLayout(false);
            this.panelDetail2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void buttonGeneral_Click(object sender, System.EventArgs e)
        {
            FileHelper.OpenUrl(this.drivers.DownloadUrl);
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            // A null or empty result counts as a cancelled selection and leaves the path box as it
            // was.
            string selectedFilePath = FileHelper.SelectFile(LazyStringTable.JarFileFilter(), null, true, null, null);
            if (String.IsNullOrEmpty(selectedFilePath)) return;

            this.editor.Text = selectedFilePath;
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            // Both checks return before any state changes, so an empty or missing path leaves the
            // entry untouched.
            if (String.IsNullOrEmpty(this.editor.Text))
            {
                Logger.ShowMessage(this, LazyStringTable.NoJarFileSelected());
                return;
            }

            if (!File.Exists(this.editor.Text))
            {
                Logger.ShowMessage(this, LazyStringTable.JarFileNotFound());
                return;
            }

            this.drivers.DriverJarFilePath = this.editor.Text;
            statusLabel.Text = LazyStringTable.LoadingDriversStatus();
            // Loading runs off the UI thread. Run reads the path box again at that point rather
            // than using a copy taken here.
            Thread t = new Thread(this.Run);
            t.Start();
        }

        private void Run()
        {
            this.LoadDrivers(this.editor.Text);
        }

        private void LoadDrivers(string jarFilePath)
        {
            // A null list signals failure, with the reason in error. An empty list means the jar
            // loaded but held no drivers. In both cases the dialog stays open.
            List<ConnectionEntry> drivers = ConnectionEntry.LoadDriversFromJar(jarFilePath, out string error);
            if (drivers == null)
            {
                Logger.ShowMessage(this, error);
                return;
            }

            if (drivers.Count == 0)
            {
                Logger.ShowMessage(this, LazyStringTable.NoDriversFound());
                return;
            }

            // The entry's class name is kept if any driver in the jar matches it. Otherwise the
            // first driver found replaces it, so a jar offering only B turns A into B.
            bool defaultDriverStillValid = false;
            foreach (ConnectionEntry driver in drivers)
            {
                if (driver.JdbcClassName.Equals(this.drivers.JdbcClassName))
                {
                    defaultDriverStillValid = true;
                    break;
                }
            }

            if (!defaultDriverStillValid && drivers.Count > 0)
                this.drivers.JdbcClassName = drivers[0].JdbcClassName;

            this.drivers.DriverJarFilePath = jarFilePath;
            // DialogResult must be set on the UI thread, so a call from the worker goes through
            // Invoke, which waits until the call has run.
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(this.SetDialogResult));
            else this.SetDialogResult();
        }

        private void SetDialogResult()
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
