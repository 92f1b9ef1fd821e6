/*
 * A reusable modal dialog that previews one text in four tabs: plain text, a picture built from
 * bytes that Serializer.A returns for the text, an RTF rendering, and a page that writes the
 * content to a temp file and opens it. ShowPreview is the entry point: it fills the text box and
 * status, tries the RTF, loads the picture, refills the file-type list and then blocks in
 * ShowDialog. The text box is the shared state, because SaveToFile reads its current contents
 * rather than the argument passed in. Closing only hides the form, so the same instance can be
 * shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Search
{
	public class PreviewDialog : App.Dialogs.BaseForm
	{
		const string CustomFileType = "<<Custom>>";

		#region 设计器定义
		/// <summary>
		/// SaveToFile reads this box when it saves, not the text passed to ShowPreview, so any
		/// edits the user makes here are what gets written.
		/// </summary>
		RichTextBox textBox; 
		System.Windows.Forms.StatusStrip statusStrip;
		Panel buttonPanel;
		TransparentImageButton saveAsButton;
		TransparentImageButton closeButton;
		System.Windows.Forms.ToolStripStatusLabel statusLabel; 
		
		#endregion
		
		/// <summary>
		/// Public and read on every tab selection, so a caller can change it while the dialog is
		/// open; false keeps the user off every tab except the text tab.
		/// </summary>
		public bool AllowTabChange = true;
		System.ComponentModel.IContainer components = null;
		
		public PreviewDialog()
		{ 
			InitializeComponent();
            InitializeImages();

            this.CancelButton = closeButton;
		}

        private void InitializeImages()
        {
            saveAsButton.Image = global::App.Dialogs.ImageCatalog.A().A(global::App.Dialogs.ImageCatalog.ImageKey.pE);
            closeButton.Image = global::App.Dialogs.ImageCatalog.A().A(global::App.Dialogs.ImageCatalog.ImageKey.Pn);
            viewButton.Image = global::App.Dialogs.ImageCatalog.A().A(global::App.Dialogs.ImageCatalog.ImageKey.Pt); 

            // tabControl is created in InitializeComponent, so this subscription only works
            // because the constructor calls InitializeComponent first.
            tabControl.Selecting += OnTabSelecting;
        }

        void OnTabSelecting(object sender, TabControlCancelEventArgs e)
        {  
            if (e.Action == TabControlAction.Selecting)
            {
                // Only leaving for a tab other than the text tab is blocked; the text tab stays
                // reachable when AllowTabChange is false.
                if (!(object.ReferenceEquals(e.TabPage, textTabPage)))
                {
                    if (!AllowTabChange)
                    {
                        e.Cancel = true;
                    }
                }
            }  
        }

        /// <summary>
        /// Renders text in DarkSlateGray on a white bitmap and returns it as JPEG. The bitmap is
        /// disposed on return, so the caller must use only the encoded stream. Example: width 470,
        /// height 316, measured width 101.6: the cast gives 101, which halves to 50, so x = 235 -
        /// 50 = 185 and y = 158.
        /// </summary>
        System.IO.MemoryStream CreateTextImage(string text, int width, int height)
        {
            // A width or height of zero makes the Bitmap constructor throw.
            using (System.Drawing.Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    SizeF size = g.MeasureString(text, this.Font);
                    Brush brush = Brushes.DarkSlateGray;
                    // Text is centered horizontally, but its top edge, not its middle, sits at
                    // half the height.
                    Point point = new Point(width / 2 - (int)size.Width / 2, height / 2);

                    g.DrawString(text, this.Font, brush, point);
                }

                System.IO.MemoryStream img = new System.IO.MemoryStream();
                // The stream is rewound to its start; the caller reads it with
                // Image.FromStream.
                bmp.Save(img, System.Drawing.Imaging.ImageFormat.Jpeg); 
                img.Position = 0;

                return img;
            }
        }

        /// <summary>
        /// text must not be null, because its Length is read for the status. The steps run in order
        /// and then ShowDialog blocks until the form is hidden. Each step fills one tab, so a
        /// failure in one tab (RTF, picture) does not stop the others.
        /// </summary>
        public void ShowPreview(string text, System.Windows.Forms.IWin32Window owner)
        {
            textBox.Text = text;
            // Both the strip and its label get a prefixed character count; a 12-character text
            // shows the prefix followed by 12.
            statusStrip.Text = Localization.StringTable.nE() + text.Length;
            statusLabel.Text = Localization.StringTable.ne() + text.Length;

            // This also raises Selecting. OnTabSelecting never cancels the text tab, so each show
            // starts on that tab even when AllowTabChange is false.
            tabControl.SelectTab(textTabPage);
            // Plain text is not valid RTF, so the failure case is expected; the formatted tab then
            // shows a message instead of the content.
            try
            {
                rtfTextBox.Rtf = text;
            }
            catch (Exception e)
            {
                rtfTextBox.Text = Localization.StringTable.nF();
            } 

            // LoadImage handles its own exceptions, so FillFileTypes and ShowDialog still run when
            // the picture cannot be built.
            LoadImage(text);

            // The list is rebuilt on every show, which also resets the selection and the derived
            // extension.
            FillFileTypes();

            this.ShowDialog(owner);
        }

        /// <summary>
        /// Null, empty and the custom entry all map to the same GetString43 value. For a
        /// hypothetical item "Text (.txt)": x1 = 5 and x2 = 10, so Substring(7, 3) returns "txt".
        /// </summary>
        string GetExtension(string item)
        {
            if (string.IsNullOrEmpty(item))
            {
                return Localization.StringTable.GetString43();
            }
            else if (item.Equals(Localization.StringTable.nf()))
            {
                return Localization.StringTable.GetString43();
            }
            else
            {
                int x1 = item.IndexOf('(');
                int x2 = item.IndexOf(')');
                // Takes the text between the first '(' and the first ')', skipping one character
                // after the '(', so a "(.ext)"-style entry yields "ext". An item with no
                // parentheses gives -1 for both and throws.
                return item.Substring(x1 + 2, x2 - (x1 + 2));
            }
        }

        /// <summary>
        /// The checks run in order: a selection, then an extension, then non-empty text. Each
        /// failed check shows its own error and stops before any file is written.
        /// </summary>
        void OnViewClick(object sender, EventArgs e)
        {
            if (fileTypeList.SelectedIndex == -1)
            {
                global::App.Helpers.ShowError(Localization.StringTable.nG());
                return;
            }

            string extension = extensionTextBox.Text;
            if (string.IsNullOrEmpty(extension))
            {
                global::App.Helpers.ShowError(Localization.StringTable.ng());
                // The box is revealed even for a non-custom entry so the user can type an
                // extension; the next selection change hides it again.
                extensionTextBox.Visible = true;
                extensionTextBox.Focus();
                return;
            }

            if (string.IsNullOrEmpty(textBox.Text))
            {
                global::App.Helpers.ShowError(Localization.StringTable.nH());
                return;
            }

            // Drops one leading character when the entry starts with that prefix, so the typed or
            // derived extension and the dotted form both end up as one file name.
            if (extension.StartsWith(Localization.StringTable.GetString312()))
            {
                extension = extension.Substring(1);
            }

            string dir = System.IO.Path.GetTempPath();
            // A timestamp-based name in the temp folder, so two clicks within the same timestamp
            // resolution overwrite the same file.
            string fileName = System.IO.Path.Combine(dir, global::App.Dialogs.Serializer.A(DateTime.Now) + Localization.StringTable.GetString276() + extension);
            // A false result shows an informational message through ShowMessage, while exceptions
            // from starting the viewer go through ShowError.
            if (SaveToFile(fileName))
            {
                try
                {
                    // Opens the file with whatever viewer the shell maps to its extension; a
                    // missing association surfaces as an exception shown to the user.
                    System.Diagnostics.Process.Start(fileName);
                }
                catch (Exception x)
                {
                    global::App.Helpers.ShowError(x.Message);
                }
            }
            else
            {
                global::App.Helpers.ShowMessage(this, Localization.StringTable.nh());
            }
        }

        /// <summary>
        /// Adds 17 entries. The last one, nf, is the custom entry that GetExtension and
        /// OnFileTypeChanged compare against by string equality.
        /// </summary>
        void FillFileTypes()
        {
            fileTypeList.Items.Clear();
            fileTypeList.Items.Add(Localization.StringTable.nI());
            fileTypeList.Items.Add(Localization.StringTable.ni());
            fileTypeList.Items.Add(Localization.StringTable.nJ());
            fileTypeList.Items.Add(Localization.StringTable.nj());
            fileTypeList.Items.Add(Localization.StringTable.nK());
            fileTypeList.Items.Add(Localization.StringTable.nk());
            fileTypeList.Items.Add(Localization.StringTable.nL());
            fileTypeList.Items.Add(Localization.StringTable.nl());
            fileTypeList.Items.Add(Localization.StringTable.nM());
            fileTypeList.Items.Add(Localization.StringTable.nm());
            fileTypeList.Items.Add(Localization.StringTable.nN());
            fileTypeList.Items.Add(Localization.StringTable.nn());
            fileTypeList.Items.Add(Localization.StringTable.nO());
            fileTypeList.Items.Add(Localization.StringTable.no());
            fileTypeList.Items.Add(Localization.StringTable.nP());
            fileTypeList.Items.Add(Localization.StringTable.np());
            fileTypeList.Items.Add(Localization.StringTable.nf()); 
            
            // The list is Sorted, so index 0 is the alphabetically first entry, not the first one
            // added, and setting it fires OnFileTypeChanged to fill the extension box.
            fileTypeList.SelectedIndex = 0; 
        }

        /// <summary>
        /// If the array is null, the method returns early and leaves whatever image pictureBox
        /// already holds.
        /// </summary>
        void LoadImage(string text)
        {
            try
            {
                byte[] buffers = global::App.Dialogs.Serializer.A(text);
                if (buffers == null)
                    return;

                System.IO.Stream img = new System.IO.MemoryStream(buffers);
                // The stream is left open because Image.FromStream needs its source stream for as
                // long as the image is used.
                pictureBox.Image = Image.FromStream(img);
            }
            catch (Exception x)
            {
                // Undecodable content still gets a picture: a rendered message sized to the
                // picture box, with the error only logged.
                pictureBox.Image = Image.FromStream(CreateTextImage(Localization.StringTable.nQ(), pictureBox.Width, pictureBox.Height));
                global::App.Helpers.LogMessage(Localization.StringTable.nq() + x.Message);
            }
        }

        /// <summary>
        /// No filter or default name is set, so the chosen path is used exactly as entered.
        /// Cancelling the dialog writes nothing, and the dialog is disposed on both paths.
        /// </summary>
        void OnSaveAsClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (!SaveToFile(fileName))
                {
                    global::App.Helpers.ShowError(Localization.StringTable.nR());
                }
            } 
            dialog.Dispose();
        }
		
        /// <summary>
        /// Shared by Save As and the view button; the result is the bool from the two-argument
        /// Serializer.A, and each caller reports false its own way.
        /// </summary>
        bool SaveToFile(string fileName)
        {
            byte[] buffers; 
            // Content that the serializer cannot decode is written as UTF-8 text instead, so
            // saving never fails at the decoding step.
            try
            {
                buffers = global::App.Dialogs.Serializer.A(textBox.Text);
            }
            catch (Exception)
            {
                buffers = System.Text.Encoding.UTF8.GetBytes(textBox.Text);
            } 
            return global::App.Dialogs.Serializer.A(buffers, fileName);
        }

        /// <summary>
        /// Runs on every selection change, including the one FillFileTypes triggers by setting
        /// index 0.
        /// </summary>
        void OnFileTypeChanged(object sender, EventArgs e)
        {
            if (fileTypeList.SelectedItem == null)
            {
                return;
            }

            // Only the custom entry lets the user type the extension.
            if (fileTypeList.SelectedItem.Equals(Localization.StringTable.nf()))
            {
                extensionLabel.Visible = true;
                // The box keeps any extension left over from an earlier entry until the user edits
                // it.
                extensionTextBox.Visible = true;
            }
            else
            {
                extensionLabel.Visible = false;
                extensionTextBox.Visible = false;
                // The derived extension is stored in the hidden box, which is what OnViewClick
                // reads.
                extensionTextBox.Text = GetExtension(fileTypeList.SelectedItem.ToString());
            }
        }

        void OnCloseClick(object sender, EventArgs e)
        {
            // Hides instead of closing, so the same dialog instance can be shown again with
            // ShowPreview.
            this.Hide();
        }  

        protected override void Dispose(bool disposing)
        { 
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing); 
        }

        System.Windows.Forms.TabControl tabControl;
        TabPage textTabPage;
        TabPage imageTabPage;
        PictureBox pictureBox;
		
        System.Windows.Forms.TabPage rtfTabPage;
        RichTextBox rtfTextBox;
        TabPage binaryTabPage;
        Panel binaryPanel;
        Button viewButton;
        /// <summary>
        /// Sorted is set in the designer, so display order does not follow the order of the Add
        /// calls in FillFileTypes.
        /// </summary>
        System.Windows.Forms.ListBox fileTypeList;
        Label fileTypeLabel;
        TextBox extensionTextBox;
        Label extensionLabel;

        /// <summary>
        /// The tab control is added to Controls before the bottom-docked button panel and status
        /// strip. It is therefore docked last and fills the space they leave. fileTypeList is wired
        /// to OnFileTypeChanged here, and the three click handlers are attached here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.saveAsButton = new TransparentImageButton();
            this.closeButton = new TransparentImageButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.textTabPage = new System.Windows.Forms.TabPage();
            this.textBox = new System.Windows.Forms.RichTextBox();
            this.imageTabPage = new System.Windows.Forms.TabPage();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.rtfTabPage = new System.Windows.Forms.TabPage();
            this.rtfTextBox = new System.Windows.Forms.RichTextBox();
            this.binaryTabPage = new System.Windows.Forms.TabPage();
            this.binaryPanel = new System.Windows.Forms.Panel();
            this.extensionTextBox = new System.Windows.Forms.TextBox();
            this.extensionLabel = new System.Windows.Forms.Label();
            this.viewButton = new System.Windows.Forms.Button();
            this.fileTypeList = new System.Windows.Forms.ListBox();
            this.fileTypeLabel = new System.Windows.Forms.Label();
            this.statusStrip.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.textTabPage.SuspendLayout();
            this.imageTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.rtfTabPage.SuspendLayout();
            this.binaryTabPage.SuspendLayout();
            this.binaryPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 391);
            this.statusStrip.Name = Localization.StringTable.nr();
            this.statusStrip.Size = new System.Drawing.Size(484, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = Localization.StringTable.nS();
            // 
            // statusLabel
            // 
            this.statusLabel.Name = Localization.StringTable.ns();
            this.statusLabel.Size = new System.Drawing.Size(35, 17);
            this.statusLabel.Text = Localization.StringTable.nT();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.saveAsButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 348);
            this.buttonPanel.Name = Localization.StringTable.GetString684();
            this.buttonPanel.Size = new System.Drawing.Size(484, 43);
            this.buttonPanel.TabIndex = 1;
            // 
            // saveAsButton
            // 
            this.saveAsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveAsButton.Location = new System.Drawing.Point(122, 10);
            this.saveAsButton.Name = Localization.StringTable.nt();
            this.saveAsButton.Size = new System.Drawing.Size(95, 28);
            this.saveAsButton.TabIndex = 3;
            this.saveAsButton.Text = Localization.StringTable.nU();
            this.saveAsButton.Click += new System.EventHandler(this.OnSaveAsClick);
            this.saveAsButton.TransparentColor = System.Drawing.Color.White;
            this.saveAsButton.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.Location = new System.Drawing.Point(12, 10);
            this.closeButton.Name = Localization.StringTable.Nz();
            this.closeButton.Size = new System.Drawing.Size(95, 28);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = Localization.StringTable.nA();
            this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
            this.closeButton.TransparentColor = System.Drawing.Color.White;
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.textTabPage);
            this.tabControl.Controls.Add(this.imageTabPage);
            this.tabControl.Controls.Add(this.rtfTabPage);
            this.tabControl.Controls.Add(this.binaryTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = Localization.StringTable.nu();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(484, 348);
            this.tabControl.TabIndex = 2;
            // 
            // textTabPage
            // 
            this.textTabPage.Controls.Add(this.textBox);
            this.textTabPage.Location = new System.Drawing.Point(4, 22);
            this.textTabPage.Name = Localization.StringTable.nV();
            this.textTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.textTabPage.Size = new System.Drawing.Size(476, 322);
            this.textTabPage.TabIndex = 0;
            this.textTabPage.Text = Localization.StringTable.nv();
            this.textTabPage.UseVisualStyleBackColor = true;
            // 
            // textBox
            // 
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(3, 3);
            this.textBox.Name = Localization.StringTable.nW();
            this.textBox.Size = new System.Drawing.Size(470, 316);
            this.textBox.TabIndex = 0;
            this.textBox.Text = Localization.StringTable.GetString43();
            this.textBox.WordWrap = false;
            // 
            // imageTabPage
            // 
            this.imageTabPage.Controls.Add(this.pictureBox);
            this.imageTabPage.Location = new System.Drawing.Point(4, 22);
            this.imageTabPage.Name = Localization.StringTable.nw();
            this.imageTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.imageTabPage.Size = new System.Drawing.Size(476, 322);
            this.imageTabPage.TabIndex = 1;
            this.imageTabPage.Text = Localization.StringTable.nX();
            this.imageTabPage.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(3, 3);
            this.pictureBox.Name = Localization.StringTable.nx();
            this.pictureBox.Size = new System.Drawing.Size(470, 316);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // rtfTabPage
            // 
            this.rtfTabPage.Controls.Add(this.rtfTextBox);
            this.rtfTabPage.Location = new System.Drawing.Point(4, 22);
            this.rtfTabPage.Name = Localization.StringTable.nY();
            this.rtfTabPage.Size = new System.Drawing.Size(476, 322);
            this.rtfTabPage.TabIndex = 2;
            this.rtfTabPage.Text = Localization.StringTable.ny();
            this.rtfTabPage.UseVisualStyleBackColor = true;
            // 
            // rtfTextBox
            // 
            this.rtfTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfTextBox.Location = new System.Drawing.Point(0, 0);
            this.rtfTextBox.Name = Localization.StringTable.nZ();
            this.rtfTextBox.Size = new System.Drawing.Size(476, 322);
            this.rtfTextBox.TabIndex = 1;
            this.rtfTextBox.Text = Localization.StringTable.GetString43();
            this.rtfTextBox.WordWrap = false;
            // 
            // binaryTabPage
            // 
            this.binaryTabPage.Controls.Add(this.binaryPanel);
            this.binaryTabPage.Location = new System.Drawing.Point(4, 22);
            this.binaryTabPage.Name = Localization.StringTable.nz();
            this.binaryTabPage.Size = new System.Drawing.Size(476, 322);
            this.binaryTabPage.TabIndex = 3;
            this.binaryTabPage.Text = Localization.StringTable.OA();
            this.binaryTabPage.UseVisualStyleBackColor = true;
            // 
            // binaryPanel
            // 
            this.binaryPanel.Controls.Add(this.extensionTextBox);
            this.binaryPanel.Controls.Add(this.extensionLabel);
            this.binaryPanel.Controls.Add(this.viewButton);
            this.binaryPanel.Controls.Add(this.fileTypeList);
            this.binaryPanel.Controls.Add(this.fileTypeLabel);
            this.binaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.binaryPanel.Location = new System.Drawing.Point(0, 0);
            this.binaryPanel.Name = Localization.StringTable.Oa();
            this.binaryPanel.Size = new System.Drawing.Size(476, 322);
            this.binaryPanel.TabIndex = 0;
            // 
            // extensionTextBox
            // 
            this.extensionTextBox.Location = new System.Drawing.Point(29, 234);
            this.extensionTextBox.Name = Localization.StringTable.OB();
            this.extensionTextBox.Size = new System.Drawing.Size(54, 20);
            this.extensionTextBox.TabIndex = 4;
            // 
            // extensionLabel
            // 
            this.extensionLabel.AutoSize = true;
            this.extensionLabel.Location = new System.Drawing.Point(26, 217);
            this.extensionLabel.Name = Localization.StringTable.Ob();
            this.extensionLabel.Size = new System.Drawing.Size(244, 13);
            this.extensionLabel.TabIndex = 3;
            this.extensionLabel.Text = Localization.StringTable.OC();
            // 
            // viewButton
            // 
            this.viewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.viewButton.Location = new System.Drawing.Point(29, 270);
            this.viewButton.Name = Localization.StringTable.Oc();
            this.viewButton.Size = new System.Drawing.Size(186, 32);
            this.viewButton.TabIndex = 2;
            this.viewButton.Text = Localization.StringTable.OD();
            this.viewButton.UseVisualStyleBackColor = true;
            this.viewButton.Click += new System.EventHandler(this.OnViewClick);
            // 
            // fileTypeList
            // 
            this.fileTypeList.FormattingEnabled = true;
            this.fileTypeList.Location = new System.Drawing.Point(29, 52);
            this.fileTypeList.Name = Localization.StringTable.Od();
            this.fileTypeList.Size = new System.Drawing.Size(415, 147);
            this.fileTypeList.Sorted = true;
            this.fileTypeList.TabIndex = 1;
            this.fileTypeList.SelectedIndexChanged += new System.EventHandler(this.OnFileTypeChanged);
            // 
            // fileTypeLabel
            // 
            this.fileTypeLabel.AutoSize = true;
            this.fileTypeLabel.Location = new System.Drawing.Point(26, 36);
            this.fileTypeLabel.Name = Localization.StringTable.GetString15();
            this.fileTypeLabel.Size = new System.Drawing.Size(224, 13);
            this.fileTypeLabel.TabIndex = 0;
            this.fileTypeLabel.Text = Localization.StringTable.OE();
            // 
            // PreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(484, 413);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.statusStrip);
            this.Name = Localization.StringTable.CachedString1179();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.CachedString1179();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.textTabPage.ResumeLayout(false);
            this.imageTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.rtfTabPage.ResumeLayout(false);
            this.binaryTabPage.ResumeLayout(false);
            this.binaryPanel.ResumeLayout(false);
            this.binaryPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }  
	
	}
}
