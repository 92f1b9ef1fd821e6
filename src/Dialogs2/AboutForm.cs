using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using App.Core;
using Controls;

using WinSQL.Properties;


namespace Dialogs2
{
    public class AboutForm : BaseForm
    {
        /// <summary>
        /// Holds the instance that GetInstance returns; it stays null until the first call.
        /// </summary>
        private static AboutForm _Form;
        PictureBox _PictureBox1;
        Label _Label3;
        Label _Label4;
        Label _Label5;
        System.Windows.Forms.Panel _Panel2;
        Label _versiongLbl;
        Label _webLabel;
        LinkLabel _Label2;
        LinkLabel _Label1;
        TransparentImageButton _CopyBtn;
        TransparentImageButton _closeBtn;
        ToolTip _toolTip;
        Label _Label6;
        private Label _labelCurrentVersion;
        /// <summary>
        /// Creates the form on the first call and returns that same object on every later call.
        /// </summary>
        public static AboutForm GetInstance()
        {
            if (_Form == null) _Form = new AboutForm();
            return _Form;
        }

        private System.ComponentModel.IContainer components = null;

        public AboutForm()
        {
            InitializeComponent();
            Localize();
            Prepare();
            // Escape then acts like the Close button, which the designer also gives
            // DialogResult.Cancel.
            CancelButton = _closeBtn;
        }


        private void Prepare()
        {
            _closeBtn.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
            _CopyBtn.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CopyClip);
            _toolTip.SetToolTip(_CopyBtn, Strings.AboutTooltipCopy);
            _toolTip.SetToolTip(_closeBtn, Strings.AboutTooltipClose);
            int year = DateTime.Now.Year;
            // The years come from the current clock, running from one year before to one year
            // after the current year, so the text follows the system date.
            _Label3.Text = "Copyrights © " + (year - 1) + "-" + (year + 1) + " Valderex Technologies, Inc. All rights reserved.";
            string ver = FileHelper.GetAppVersion();
            _versiongLbl.Text = ver;
            _Label5.Text = Logger.GetLongBrand();
            // The link spans the whole label text, from index 0 for its full length, so any click
            // on the text carries the link data to LinkLabel1_LinkClicked.
            LinkLabel.Link link = new LinkLabel.Link(0, _Label1.Text.Length);
            link.LinkData = Strings.HttpValderexComWinsql;
            _Label1.Links.Add(link);
            _CopyBtn.Click += new EventHandler(CopyBtn_Click);
        }

        void CopyBtn_Click(object sender, EventArgs e)
        {
            // Joins a fixed product prefix, the version label and the brand label into one line,
            // so the copied text shows whatever Prepare put into those labels.
            string str = "WinSQL " + _versiongLbl.Text + " - " + _Label5.Text;
            Clipboard.SetData(DataFormats.Text, str);
        }

        private void LinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only links that carry string data are opened. A failure from Process.Start is
            // reported through Logger.ShowMessage instead of leaving the handler.
            string url = e.Link.LinkData as string;
            if (url != null) {
                try {
                    Process.Start(url);
                } catch (Exception ex) {
                    Logger.ShowMessage("Failed to open web page: " + url + ". Error: " + ex.Message);
                }
            }
        }

        private void Localize()
        {
            _Label3.Text = Strings.Label;
            _Label4.Text = Strings.Winsql;
            _Label5.Text = Strings.Label2;
            _CopyBtn.Text = Strings.Copy;
            _closeBtn.Text = Strings.Close;
            _Label6.Text = Strings.Support + " :";
            _webLabel.Text = Strings.Web + " :";
            _Label2.Text = Strings.SupportValderexCom;
            _Label1.Text = Strings.HttpValderexComWinsql;
            _labelCurrentVersion.Text = Strings.Version;
            _versiongLbl.Text = Strings.Label3;
            Text = Strings.AboutTitle;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created in InitializeComponent, so disposing it also
            // releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._PictureBox1 = new System.Windows.Forms.PictureBox();
            this._Label3 = new System.Windows.Forms.Label();
            this._Label4 = new System.Windows.Forms.Label();
            this._Label5 = new System.Windows.Forms.Label();
            this._Panel2 = new System.Windows.Forms.Panel();
            this._CopyBtn = new TransparentImageButton();
            this._closeBtn = new TransparentImageButton();
            this._Label6 = new System.Windows.Forms.Label();
            this._webLabel = new System.Windows.Forms.Label();
            this._Label2 = new System.Windows.Forms.LinkLabel();
            this._Label1 = new System.Windows.Forms.LinkLabel();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._labelCurrentVersion = new System.Windows.Forms.Label();
            this._versiongLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._PictureBox1)).BeginInit();
            this._Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _PictureBox1
            // 
            this._PictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this._PictureBox1.Image = global::WinSQL.Properties.Resources.WinSQLSplashNew;
            this._PictureBox1.Location = new System.Drawing.Point(0, 0);
            this._PictureBox1.Name = "_PictureBox1";
            this._PictureBox1.Size = new System.Drawing.Size(442, 250);
            this._PictureBox1.TabIndex = 0;
            this._PictureBox1.TabStop = false;
            // 
            // _Label3
            // 
            this._Label3.Location = new System.Drawing.Point(13, 257);
            this._Label3.Name = "_Label3";
            this._Label3.Size = new System.Drawing.Size(417, 44);
            this._Label3.TabIndex = 1;
            this._Label3.Text = "label";
            // 
            // _Label4
            // 
            this._Label4.AutoSize = true;
            this._Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Label4.Location = new System.Drawing.Point(13, 304);
            this._Label4.Name = "_Label4";
            this._Label4.Size = new System.Drawing.Size(121, 32);
            this._Label4.TabIndex = 2;
            this._Label4.Text = "label3";
            // 
            // _Label5
            // 
            this._Label5.AutoSize = true;
            this._Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Label5.Location = new System.Drawing.Point(15, 336);
            this._Label5.Name = "_Label5";
            this._Label5.Size = new System.Drawing.Size(65, 22);
            this._Label5.TabIndex = 3;
            this._Label5.Text = "label4";
            // 
            // _Panel2
            // 
            this._Panel2.Controls.Add(this._CopyBtn);
            this._Panel2.Controls.Add(this._closeBtn);
            this._Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._Panel2.Location = new System.Drawing.Point(0, 373);
            this._Panel2.Name = "_Panel2";
            this._Panel2.Size = new System.Drawing.Size(442, 51);
            this._Panel2.TabIndex = 4;
            // 
            // _CopyBtn
            // 
            this._CopyBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._CopyBtn.Location = new System.Drawing.Point(241, 11);
            this._CopyBtn.Name = "_CopyBtn";
            this._CopyBtn.Size = new System.Drawing.Size(95, 28);
            this._CopyBtn.TabIndex = 11;
            this._CopyBtn.Text = "Copy";
            this._CopyBtn.TransparentColor = System.Drawing.Color.White;
            this._CopyBtn.UseVisualStyleBackColor = true;
            // 
            // _closeBtn
            // 
            this._closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._closeBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._closeBtn.Location = new System.Drawing.Point(97, 11);
            this._closeBtn.Name = "_closeBtn";
            this._closeBtn.Size = new System.Drawing.Size(95, 28);
            this._closeBtn.TabIndex = 10;
            this._closeBtn.Text = "Close";
            this._closeBtn.TransparentColor = System.Drawing.Color.White;
            this._closeBtn.UseVisualStyleBackColor = true;
            // 
            // _Label6
            // 
            this._Label6.AutoSize = true;
            this._Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Label6.Location = new System.Drawing.Point(187, 304);
            this._Label6.Name = "_Label6";
            this._Label6.Size = new System.Drawing.Size(55, 13);
            this._Label6.TabIndex = 5;
            this._Label6.Text = "Support :";
            this._Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _webLabel
            // 
            this._webLabel.AutoSize = true;
            this._webLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._webLabel.Location = new System.Drawing.Point(204, 324);
            this._webLabel.Name = "_webLabel";
            this._webLabel.Size = new System.Drawing.Size(37, 13);
            this._webLabel.TabIndex = 6;
            this._webLabel.Text = "Web :";
            this._webLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _Label2
            // 
            this._Label2.AutoSize = true;
            this._Label2.Location = new System.Drawing.Point(249, 303);
            this._Label2.Name = "_Label2";
            this._Label2.Size = new System.Drawing.Size(131, 13);
            this._Label2.TabIndex = 7;
            this._Label2.TabStop = true;
            this._Label2.Text = "support@valderex.example";
            this._Label2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);
            // 
            // _Label1
            // 
            this._Label1.AutoSize = true;
            this._Label1.Location = new System.Drawing.Point(249, 323);
            this._Label1.Name = "_Label1";
            this._Label1.Size = new System.Drawing.Size(150, 13);
            this._Label1.TabIndex = 8;
            this._Label1.TabStop = true;
            this._Label1.Text = "http://valderex.example/winsql";
            this._Label1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
            // 
            // _labelCurrentVersion
            // 
            this._labelCurrentVersion.AutoSize = true;
            this._labelCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCurrentVersion.Location = new System.Drawing.Point(186, 343);
            this._labelCurrentVersion.Name = "_labelCurrentVersion";
            this._labelCurrentVersion.Size = new System.Drawing.Size(53, 13);
            this._labelCurrentVersion.TabIndex = 9;
            this._labelCurrentVersion.Text = "Version :";
            this._labelCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _versiongLbl
            // 
            this._versiongLbl.AutoSize = true;
            this._versiongLbl.Location = new System.Drawing.Point(251, 344);
            this._versiongLbl.Name = "_versiongLbl";
            this._versiongLbl.Size = new System.Drawing.Size(35, 13);
            this._versiongLbl.TabIndex = 10;
            this._versiongLbl.Text = "label6";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 424);
            this.Controls.Add(this._versiongLbl);
            this.Controls.Add(this._labelCurrentVersion);
            this.Controls.Add(this._Label1);
            this.Controls.Add(this._Label2);
            this.Controls.Add(this._webLabel);
            this.Controls.Add(this._Label6);
            this.Controls.Add(this._Panel2);
            this.Controls.Add(this._Label5);
            this.Controls.Add(this._Label4);
            this.Controls.Add(this._Label3);
            this.Controls.Add(this._PictureBox1);
            this.Name = "AboutDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutDlg";
            ((System.ComponentModel.ISupportInitialize)(this._PictureBox1)).EndInit();
            this._Panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
