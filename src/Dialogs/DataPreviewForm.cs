/*
 * A modal dialog that shows one string of data in several views: raw text, parsed as RTF, decoded
 * into an image, and written to a temporary file that the shell opens for a chosen extension.
 * ShowPreview is the entry point. It puts the data in the raw text box, and that box is then the
 * one source that SaveData and the launch handler read. The file-type list drives the extension
 * text box through the selection handler. TabSwitchingAllowed, checked in the Selecting handler,
 * can keep the user on the raw data tab. The close handler hides the form rather than disposing
 * it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using App.Core;
using Controls;

namespace Dialogs
{
    /// <summary>
    /// The zoom dialog
    /// </summary>
    public class DataPreviewForm : BaseForm
    {
        #region Member Variables

        /// <summary>
        /// Controls created and laid out by InitializeComponent; the ones with visible text are
        /// relabelled from localized strings by InitializeResources.
        /// </summary>
        private System.Windows.Forms.StatusStrip dataDisplayStatusStrip;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage rawDataTabPage;
        private System.Windows.Forms.RichTextBox dataDisplayTextBox;
        private System.Windows.Forms.TabPage imageTabPage;
        private System.Windows.Forms.PictureBox viewImagePictureBox;
        private System.Windows.Forms.TabPage richTextTabPage;
        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.TabPage otherTabPage;
        private System.Windows.Forms.Panel otherPanel;
        private System.Windows.Forms.Button launchAppButton;
        private System.Windows.Forms.ListBox appListBox;
        private System.Windows.Forms.Label selectApplicationLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private TransparentImageButton saveButton;
        private TransparentImageButton closeButton;
        /// <summary>
        /// Holds the extension the launch handler uses, filled by OnApplicationSelectionChanged for
        /// fixed entries or typed by the user for the custom entry.
        /// </summary>
        private System.Windows.Forms.TextBox customExtensionTextBox;
        private System.Windows.Forms.Label customExtensionLabel;

        /// <summary>
        /// The custom application text
        /// </summary>
        private readonly string customText = WinSQL.Properties.Strings.Custom;

        /// <summary>
        /// Whether tabs other than the raw data tab may be selected
        /// </summary>
        public bool TabSwitchingAllowed = true;

        /// <summary>
        /// Required: to allow items to container, as designer generated code dictates
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #endregion
        
        #region Constructors, Destructors and Initialization

        /// <summary>
        /// Dialog to view output data
        /// </summary>
        public DataPreviewForm()
        {
            // Must run first, because the following calls set properties on the controls it
            // creates.
            InitializeComponent();
            InitializeResources();
            InitializeToolbarImages();
            // Escape presses the close button, which hides the dialog.
            this.CancelButton = this.closeButton;
        }

        /// <summary>
        /// To initialize items based on resource information
        /// </summary>
        private void InitializeToolbarImages()
        {
            #region Toolbar Buttons
            
            // Images come from the shared ImageCatalog instance.
            this.saveButton.Image = ImageCatalog.GetInstance().GetImage (ImageCatalog.ImageKey.SaveIcon);    // save icon
            this.closeButton.Image = ImageCatalog.GetInstance().GetImage (ImageCatalog.ImageKey.CloseIcon);    // close icon
            this.launchAppButton.Image = ImageCatalog.GetInstance().GetImage (ImageCatalog.ImageKey.LaunchApplicationIcon);   // application launch icon
            #endregion


            // Without this subscription TabSwitchingAllowed has no effect.
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabSelecting);
        }

        /// <summary>
        /// Any tab other than the Raw Data tab can only be selected
        /// while tab switching is allowed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnTabSelecting(object sender, TabControlCancelEventArgs e)
        {
            // Only a selection is vetoed; deselecting the current tab is left alone.
            if (e.Action == TabControlAction.Selecting) // tab is being switched
            {
                // The raw data tab is always reachable, so the user can never be left without a
                // selectable tab.
                if (e.TabPage != this.rawDataTabPage)
                { 
                    if (!this.TabSwitchingAllowed)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Generate an image to indicate that data is not an image.  
        /// </summary>
        /// <param name="message">Message drawn in the image.</param>
        /// <param name="width">Image width.</param>
        /// <param name="height">Image height.</param>
        /// <returns>The image as a JPEG stream.</returns>
        private MemoryStream CreateMessageImage(string message, int width, int height)
        {

            // Create a bitmap image
            using (Bitmap image = new Bitmap(width, height))
            {
                // Draw a message to the picturebox in the center of the control
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White); // back ground of the image
                    SizeF sz = g.MeasureString(message, this.Font);

                    Brush brush = Brushes.DarkSlateGray;
                    // Centres the text horizontally, e.g. width 470 and text 100 wide gives x =
                    // 185; y is half the height, so the top of the text, not its middle, sits on
                    // the centre line.
                    Point pt = new Point((width / 2) - ((int)sz.Width / 2), height / 2);
                    g.DrawString(message, this.Font, brush, pt);
                }

                // Convert to MemoryStream
                MemoryStream ms = new MemoryStream();
                // The bitmap is disposed on leaving the using block, so the pixels are kept as
                // JPEG bytes in the stream.
                image.Save(ms, ImageFormat.Jpeg);
                // Rewind so Image.FromStream reads from the start; the caller owns the returned
                // stream.
                ms.Position = 0;
                return ms;

            }
        }

        #endregion
        
        #region Control Event Handlers

        /// <summary>
        /// Show the dialog with the given data
        /// </summary>
        /// <param name="data">Contains the data to process</param>
        /// <param name="parent">Owner form.</param>
        public void ShowPreview(string data, IWin32Window parent)
        { 
            // This box is the source that SaveData and the launch check read later, so edits the
            // user makes here are what get saved or launched.
            this.dataDisplayTextBox.Text = data;
            // data must not be null, since its Length is read; the size shown is a character
            // count.
            this.dataDisplayStatusStrip.Text = WinSQL.Properties.Strings.Size + data.Length;
            this.statusLabel.Text = WinSQL.Properties.Strings.RtfSize + data.Length;

            // Each preview opens on the raw data tab, which the Selecting handler never cancels.
            this.tabControl.SelectTab(this.rawDataTabPage); // force raw data
            
            #region Rich Text Box
            try
            {   
                // The Rtf setter throws for text that is not valid RTF; the catch then shows a
                // notice in place of the content.
                this.richTextBox.Rtf = data;
            }
            catch(Exception)
            {
                this.richTextBox.Text = WinSQL.Properties.Strings.DataIsNotInRichTextFormat;
            }
            #endregion

            // The image and the list are prepared before ShowDialog, which blocks until the form
            // is hidden.
            this.LoadImage (data); // image 
            this.PopulateApplicationList();
            this.ShowDialog (parent);
        }
        
        /// <summary>
        /// Get the proper DOS extension.
        /// </summary>
        /// <param name="selected">Contains the selected entry extension.</param>
        /// <returns>The extension, or an empty string.</returns>
        private string GetExtension (string selected)
        {
            if (string.IsNullOrEmpty(selected))
            {
                // An empty result leaves the user to type the extension.
                return string.Empty;
            }
            else if (selected.Equals (this.customText))
            {
                return string.Empty;
            }
            else
            {
                int i = selected.IndexOf('(');
                int j = selected.IndexOf (')');

                // Takes the text from two characters after '(' up to ')': for "x (*.txt)", i = 2
                // and j = 8, giving Substring(4, 4) = ".txt"; the launch handler drops the dot. An
                // entry without both parentheses gives a negative length and throws.
                return selected.Substring (i + 2, j - (i + 2));
            }
        }

        /// <summary>
        /// Call to launch custom application event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnLaunchApplicationClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 only when nothing is selected; PopulateApplicationList normally
            // selects the first item.
            if (this.appListBox.SelectedIndex == -1)
            {
                Logger.ShowError (WinSQL.Properties.Strings.PleaseSelectAFileTypeBeforeLanchingAnExternalAppli);
                return;
            }

            string ext = this.customExtensionTextBox.Text;

            if (string.IsNullOrEmpty (ext))
            {
                Logger.ShowError (WinSQL.Properties.Strings.YouMustSpecifyAnExtensionForTheCustomApplicationBe);
                // The box is made visible so a missing custom extension can be typed, but the
                // custom label's visibility is left unchanged.
                this.customExtensionTextBox.Visible = true;
                this.customExtensionTextBox.Focus();
                return;
            }
            
            // Checks the raw text box, so clearing it in the dialog also blocks launching.
            if (string.IsNullOrEmpty (this.dataDisplayTextBox.Text))
            {
                Logger.ShowError (WinSQL.Properties.Strings.CannotLaunchDataIsEmpty);
                return;
            }
            
            // ".txt" and "txt" both become "txt", so the file name gets exactly one dot.
            if (ext.StartsWith (".")) ext = ext.Substring(1);

            string filepath = Path.GetTempPath(); // user specific
            // The file goes in the current user's temp folder, named from the current time plus
            // the extension.
            string location = Path.Combine (filepath, FileHelper.GetTimeStamp (DateTime.Now).ToString() + "." + ext);

            if (this.SaveData (location))
            {
                try
                {
                    // Starting a file path lets the shell pick the program associated with the
                    // extension; failures such as a missing association are shown as a message.
                    System.Diagnostics.Process.Start(location);
                }
                catch(Exception ex)
                {
                    Logger.ShowError (ex.Message);
                }
            }
            else
            {
                Logger.ShowError (this, WinSQL.Properties.Strings.UnableToSaveDataToTempFolderCannotLaunchApplicatio);
            }

        }

        /// <summary>
        /// Fill the list of file types.
        /// </summary>
        private void PopulateApplicationList()
        {
            // Cleared first because ShowPreview calls this on every preview, which would otherwise
            // add duplicates.
            this.appListBox.Items.Clear(); 
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotRTF);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotTXT);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotHTML);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotXML);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotCS);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotC);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotCPP);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotPAS);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotVB);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotVBA);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotSQL);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotJPG);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotGIF);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotBMP);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotPNG);
            this.appListBox.Items.Add (WinSQL.Properties.Strings.DotTIF);
            // appListBox is Sorted, so items appear in sort order rather than this order, and the
            // custom entry lands wherever its text sorts.
            this.appListBox.Items.Add (this.customText);

            // Index 0 is the first item in sorted order; setting it raises SelectedIndexChanged,
            // which fills the extension box for that entry.
            this.appListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Show the data as an image, or a message image if it is none.
        /// </summary>
        /// <param name="data">Data to show.</param>
        private void LoadImage (string data)
        {
            try
            {
                // A null result returns at once and leaves whatever image an earlier preview
                // loaded.
                byte[] bytes = FileHelper.ConvertToBytes (data);
                if (bytes == null) return;

                // convert byte array to a bitmap stream
                var ms = new MemoryStream(bytes);
                    
                // Load it
                this.viewImagePictureBox.Image = Image.FromStream (ms); // stream must stay open
            }
            catch (Exception ex)
            {
                // Image.FromStream throws for bytes that are not an image; the replacement picture
                // is sized to the picture box's current size.
                this.viewImagePictureBox.Image = Image.FromStream (this.CreateMessageImage (WinSQL.Properties.Strings.NotImageData , this.viewImagePictureBox.Width, this.viewImagePictureBox.Height));
                // The failure is only logged, not shown, because non-image data is an expected
                // case.
                Logger.Log (WinSQL.Properties.Strings.ExceptionMessage + ex.Message); 
            }
        }

        /// <summary>
        /// Save As event handler
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnSaveClick(object sender, System.EventArgs e)
        {
            // Saves whatever is in the raw text box, using the same conversion as the launch path.
            var saveFile = new SaveFileDialog();

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                string location = saveFile.FileName;

                if (!this.SaveData (location))
                {
                    Logger.ShowError (WinSQL.Properties.Strings.UnableToSaveFileEnsureTheFileIsNotOpenedBySomeAnot);
                }
            }

            // The dialog is disposed whether or not the user confirmed.
            saveFile.Dispose();
        }

        /// <summary>
        /// Write the raw data to a file.
        /// </summary>
        /// <param name="data">Path of the file to write.</param>
        /// <returns>True if the file was written.</returns>
        private bool SaveData (string data)
        {
            // The parameter named data is the target file path, not the content.
            byte[] bytes;

            try
            {
                // If converting the text as a blob throws, the text is written as UTF-8 instead,
                // so plain text can still be saved.
                bytes = FileHelper.ConvertToBytes (this.dataDisplayTextBox.Text); // try blob 2 file
            }
            catch(Exception)
            {
                bytes = System.Text.Encoding.UTF8.GetBytes(this.dataDisplayTextBox.Text); // convert text to binary
            }

            // The success flag from SaveBytes is returned unchanged; both callers show an error
            // when it is false.
            return FileHelper.SaveBytes (bytes, data); // convert binary blob to file
        }

        /// <summary>
        /// User selection has changed
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnApplicationSelectionChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list has no selection, for example right after
            // Items.Clear.
            if (this.appListBox.SelectedItem == null)
            {
                return;
            }

            // For the custom entry the extension box keeps its current text, so the last fixed
            // extension stays in it until the user edits it.
            if (this.appListBox.SelectedItem.Equals (this.customText))
            {
                this.customExtensionLabel.Visible = true;
                this.customExtensionTextBox.Visible = true;
            }
            else
            {
                this.customExtensionLabel.Visible = false;
                this.customExtensionTextBox.Visible = false;
                
                // The box is hidden but still filled, because the launch handler always reads the
                // extension from it.
                this.customExtensionTextBox.Text = GetExtension (this.appListBox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Close button event handler
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCloseClick(object sender, System.EventArgs e)
        {
            // Hiding keeps the form and its controls alive.
            this.Hide();
        }
        #endregion
        #region Helper Methods

        /// <summary>
        /// Initialize the resources based on user requirements
        /// </summary>
        private void InitializeResources()
        {
            // Runs after InitializeComponent, so these localized strings replace the designer's
            // literal text; ShowPreview later overwrites both status texts with size figures.
            this.dataDisplayStatusStrip.Text = WinSQL.Properties.Strings.Statusstrip;
            this.statusLabel.Text = WinSQL.Properties.Strings.Hello;
            this.saveButton.Text = WinSQL.Properties.Strings.Save;
            this.closeButton.Text = WinSQL.Properties.Strings.Close;

            this.rawDataTabPage.Text = WinSQL.Properties.Strings.RawData;
            this.imageTabPage.Text = WinSQL.Properties.Strings.Image;
            this.richTextTabPage.Text = WinSQL.Properties.Strings.RichText;
            this.otherTabPage.Text = WinSQL.Properties.Strings.Other;
            this.customExtensionLabel.Text = WinSQL.Properties.Strings.CustomFileExtensionExamplesSqlRptMovEtc;
            this.launchAppButton.Text = WinSQL.Properties.Strings.LaunchApplication;
            this.selectApplicationLabel.Text = WinSQL.Properties.Strings.SelectADesiredApplicationFromTheListBelow;
            this.Text = WinSQL.Properties.Strings.Zoom;
        }

        /// <summary>
        /// override to the dispose function
        /// </summary>
        /// <param name="disposing">Indicates if disposing or not.</param>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released, and only when called through Dispose rather
            // than a finalizer.
            if(disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all of the required controls etc to display the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataDisplayStatusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.saveButton = new TransparentImageButton();
            this.closeButton = new TransparentImageButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.rawDataTabPage = new System.Windows.Forms.TabPage();
            this.dataDisplayTextBox = new System.Windows.Forms.RichTextBox();
            this.imageTabPage = new System.Windows.Forms.TabPage();
            this.viewImagePictureBox = new System.Windows.Forms.PictureBox();
            this.richTextTabPage = new System.Windows.Forms.TabPage();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.otherTabPage = new System.Windows.Forms.TabPage();
            this.otherPanel = new System.Windows.Forms.Panel();
            this.customExtensionTextBox = new System.Windows.Forms.TextBox();
            this.customExtensionLabel = new System.Windows.Forms.Label();
            this.launchAppButton = new System.Windows.Forms.Button();
            this.appListBox = new System.Windows.Forms.ListBox();
            this.selectApplicationLabel = new System.Windows.Forms.Label();
            this.dataDisplayStatusStrip.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.rawDataTabPage.SuspendLayout();
            this.imageTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewImagePictureBox)).BeginInit();
            this.richTextTabPage.SuspendLayout();
            this.otherTabPage.SuspendLayout();
            this.otherPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataDisplayStatusStrip
            // 
            this.dataDisplayStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.dataDisplayStatusStrip.Location = new System.Drawing.Point(0, 391);
            this.dataDisplayStatusStrip.Name = "dataDisplayStatusStrip";
            this.dataDisplayStatusStrip.Size = new System.Drawing.Size(484, 22);
            this.dataDisplayStatusStrip.TabIndex = 0;
            this.dataDisplayStatusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.statusLabel.Name = "toolStripStatusLabel1";
            this.statusLabel.Size = new System.Drawing.Size(35, 17);
            this.statusLabel.Text = "Hello";
            // 
            // panel1
            // 
            this.buttonPanel.Controls.Add(this.saveButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 348);
            this.buttonPanel.Name = "panel1";
            this.buttonPanel.Size = new System.Drawing.Size(484, 43);
            this.buttonPanel.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.Location = new System.Drawing.Point(122, 10);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(95, 28);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "Save";
            this.saveButton.TransparentColor = System.Drawing.Color.White;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.Location = new System.Drawing.Point(12, 10);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(95, 28);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.TransparentColor = System.Drawing.Color.White;
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // tabControl1
            // 
            this.tabControl.Controls.Add(this.rawDataTabPage);
            this.tabControl.Controls.Add(this.imageTabPage);
            this.tabControl.Controls.Add(this.richTextTabPage);
            this.tabControl.Controls.Add(this.otherTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl1";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(484, 348);
            this.tabControl.TabIndex = 2;
            // 
            // rawDataTabPage
            // 
            this.rawDataTabPage.Controls.Add(this.dataDisplayTextBox);
            this.rawDataTabPage.Location = new System.Drawing.Point(4, 22);
            this.rawDataTabPage.Name = "rawDataTabPage";
            this.rawDataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.rawDataTabPage.Size = new System.Drawing.Size(476, 322);
            this.rawDataTabPage.TabIndex = 0;
            this.rawDataTabPage.Text = "Raw Data";
            this.rawDataTabPage.UseVisualStyleBackColor = true;
            // 
            // dataDisplayTextBox
            // 
            this.dataDisplayTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataDisplayTextBox.Location = new System.Drawing.Point(3, 3);
            this.dataDisplayTextBox.Name = "dataDisplayTextBox";
            this.dataDisplayTextBox.Size = new System.Drawing.Size(470, 316);
            this.dataDisplayTextBox.TabIndex = 0;
            this.dataDisplayTextBox.Text = "";
            this.dataDisplayTextBox.WordWrap = false;
            // 
            // imageTabPage
            // 
            this.imageTabPage.Controls.Add(this.viewImagePictureBox);
            this.imageTabPage.Location = new System.Drawing.Point(4, 22);
            this.imageTabPage.Name = "imageTabPage";
            this.imageTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.imageTabPage.Size = new System.Drawing.Size(476, 322);
            this.imageTabPage.TabIndex = 1;
            this.imageTabPage.Text = "Image";
            this.imageTabPage.UseVisualStyleBackColor = true;
            // 
            // ivewImagePictureBox
            // 
            this.viewImagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewImagePictureBox.Location = new System.Drawing.Point(3, 3);
            this.viewImagePictureBox.Name = "ivewImagePictureBox";
            this.viewImagePictureBox.Size = new System.Drawing.Size(470, 316);
            this.viewImagePictureBox.TabIndex = 0;
            this.viewImagePictureBox.TabStop = false;
            // 
            // richTextTabPage
            // 
            this.richTextTabPage.Controls.Add(this.richTextBox);
            this.richTextTabPage.Location = new System.Drawing.Point(4, 22);
            this.richTextTabPage.Name = "richTextTabPage";
            this.richTextTabPage.Size = new System.Drawing.Size(476, 322);
            this.richTextTabPage.TabIndex = 2;
            this.richTextTabPage.Text = "RichText";
            this.richTextTabPage.UseVisualStyleBackColor = true;
            // 
            // richTextBox
            // 
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(476, 322);
            this.richTextBox.TabIndex = 1;
            this.richTextBox.Text = "";
            this.richTextBox.WordWrap = false;
            // 
            // otherTabPage
            // 
            this.otherTabPage.Controls.Add(this.otherPanel);
            this.otherTabPage.Location = new System.Drawing.Point(4, 22);
            this.otherTabPage.Name = "otherTabPage";
            this.otherTabPage.Size = new System.Drawing.Size(476, 322);
            this.otherTabPage.TabIndex = 3;
            this.otherTabPage.Text = "Other";
            this.otherTabPage.UseVisualStyleBackColor = true;
            // 
            // otherPanel
            // 
            this.otherPanel.Controls.Add(this.customExtensionTextBox);
            this.otherPanel.Controls.Add(this.customExtensionLabel);
            this.otherPanel.Controls.Add(this.launchAppButton);
            this.otherPanel.Controls.Add(this.appListBox);
            this.otherPanel.Controls.Add(this.selectApplicationLabel);
            this.otherPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otherPanel.Location = new System.Drawing.Point(0, 0);
            this.otherPanel.Name = "otherPanel";
            this.otherPanel.Size = new System.Drawing.Size(476, 322);
            this.otherPanel.TabIndex = 0;
            // 
            // customExtensionTextBox
            // 
            this.customExtensionTextBox.Location = new System.Drawing.Point(29, 234);
            this.customExtensionTextBox.Name = "customExtensionTextBox";
            this.customExtensionTextBox.Size = new System.Drawing.Size(54, 20);
            this.customExtensionTextBox.TabIndex = 4;
            // 
            // label2
            // 
            this.customExtensionLabel.AutoSize = true;
            this.customExtensionLabel.Location = new System.Drawing.Point(26, 217);
            this.customExtensionLabel.Name = "label2";
            this.customExtensionLabel.Size = new System.Drawing.Size(244, 13);
            this.customExtensionLabel.TabIndex = 3;
            this.customExtensionLabel.Text = "Custom file extension (ex: sql, rpt, mov, etc.)";
            // 
            // launchAppButton
            // 
            this.launchAppButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.launchAppButton.Location = new System.Drawing.Point(29, 270);
            this.launchAppButton.Name = "launchAppButton";
            this.launchAppButton.Size = new System.Drawing.Size(186, 32);
            this.launchAppButton.TabIndex = 2;
            this.launchAppButton.Text = "Launch App";
            this.launchAppButton.UseVisualStyleBackColor = true;
            this.launchAppButton.Click += new System.EventHandler(this.OnLaunchApplicationClick);
            // 
            // appListBox
            // 
            this.appListBox.FormattingEnabled = true;
            this.appListBox.Location = new System.Drawing.Point(29, 52);
            this.appListBox.Name = "appListBox";
            this.appListBox.Size = new System.Drawing.Size(415, 147);
            this.appListBox.Sorted = true;
            this.appListBox.TabIndex = 1;
            this.appListBox.SelectedIndexChanged += new System.EventHandler(this.OnApplicationSelectionChanged);
            // 
            // label1
            // 
            this.selectApplicationLabel.AutoSize = true;
            this.selectApplicationLabel.Location = new System.Drawing.Point(26, 36);
            this.selectApplicationLabel.Name = "label1";
            this.selectApplicationLabel.Size = new System.Drawing.Size(224, 13);
            this.selectApplicationLabel.TabIndex = 0;
            this.selectApplicationLabel.Text = "Select a desired application from the list below.";
            // 
            // Zoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(484, 413);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.dataDisplayStatusStrip);
            this.Name = "Zoom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zoom";
            this.dataDisplayStatusStrip.ResumeLayout(false);
            this.dataDisplayStatusStrip.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.rawDataTabPage.ResumeLayout(false);
            this.imageTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewImagePictureBox)).EndInit();
            this.richTextTabPage.ResumeLayout(false);
            this.otherTabPage.ResumeLayout(false);
            this.otherPanel.ResumeLayout(false);
            this.otherPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
