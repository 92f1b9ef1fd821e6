/*
 * Lists a fixed set of file extensions, shows whether each is registered to this application, and
 * lets the user register a selected one. The constructor builds the controls, applies localized
 * text, sets images and then loads the list. Later steps overwrite label text set by earlier ones,
 * so that order matters. Each row is a ListItem whose tag is a FileType, which reads and writes
 * the registry. Selecting a row shows its extension and current command, and Fix writes the
 * registration and updates that row in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using Resources2;
using WinSQL.Properties;

namespace App.DataBagWizard
{
    public class FileExtensionManagerForm : Form
    {
        private BorderedPanel headerPanel;
        private Label instructionsLabel;
        private Label headerLabel;
        private ImageListBox extensionList;
        private BorderedPanel buttonPanel;
        private TransparentImageButton fixAllButton;
        private TransparentImageButton fixButton;
        private TransparentImageButton closeButton;
        private BorderedPanel detailsPanel;
        private Label associatedWithValueLabel;
        private Label associatedWithLabel;
        private Label extensionValueLabel;
        private Label extensionLabel;
        private Label detailsTitleLabel;

        /// <summary>
        /// Status texts shared by LoadExtensions for the initial rows and by OnFixClick after a
        /// successful registration.
        /// </summary>
        private readonly string registeredText = Strings.Registered;
        private readonly string notRegisteredText = Strings.NotRegistered;

        private IContainer components = null;

        public FileExtensionManagerForm()
        {
            this.InitializeComponent();
            this.ApplyLocalizedStrings();
            this.InitializeImages();
            this.LoadExtensions();

            // Pressing Escape clicks the close button, which closes the form.
            this.CancelButton = this.closeButton;
        }

        private void InitializeImages()
        {
            this.closeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            this.fixButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awr);
            this.fixAllButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aXC);

            // The form's icon is taken from the icon associated with the running executable.
            this.Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);

            // Replaces the header text set in InitializeComponent.
            this.headerLabel.Text = LazyStringTable.agM();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnFixAllClick(object sender, EventArgs e)
        {
        }

        private void OnFixClick(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to register.
            if (this.extensionList.SelectedIndex == -1)
            {
                return;
            }
            ListItem listItem = this.extensionList.SelectedItem as ListItem;

            if (listItem != null)
            {
                // Rows whose tag is not a FileType are ignored.
                FileType fileType = listItem.GetTag() as FileType;
                if (fileType != null)
                {
                    if (fileType.TryRegister(out string text))
                    {
                        // The command is read back from the registry so that the next click on the
                        // row shows the value just written.
                        fileType.currentCommand = fileType.ReadRegisteredCommand();
                        listItem.SetSecondaryText(this.registeredText);
                        // The same image index that LoadExtensions gives rows that start out
                        // registered.
                        listItem.ImageIndex = 234;
                        // The row object changed in place and the list does not notice that, so it
                        // is repainted explicitly.
                        this.extensionList.Invalidate();
                    }
                    else
                    {
                        // text holds the exception message when registration threw, and is null
                        // when the registry key was missing.
                        Logger.A(this, LazyStringTable.agm() + text);
                    }
                }
            }
        }

        private void OnExtensionListClick(object sender, EventArgs e)
        {
            if (this.extensionList.SelectedIndex == -1)
            {
                return;
            }
            ListItem listItem = this.extensionList.SelectedItem as ListItem;

            if (listItem != null)
            {
                FileType fileType = listItem.GetTag() as FileType;
                if (fileType != null)
                {
                    // Both values come from FileType fields, so currentCommand shows the last read
                    // and not a fresh registry lookup.
                    this.extensionValueLabel.Text = fileType.extension;
                    this.associatedWithValueLabel.Text = fileType.currentCommand;
                }
            }
        }

        private void LoadExtensions()
        {
            this.extensionList.ItemHeight = 17;
            this.extensionList.Images = ImageCatalog.A().a();

            // Each row is an extension and its description, in that order, matching the FileType
            // constructor's parameters.
            string[,] fileTypes =
            {
                { LazyStringTable.QU(), LazyStringTable.agN() },
                { LazyStringTable.qC(), LazyStringTable.agn() },
                { LazyStringTable.agO(), LazyStringTable.ago() },
                { LazyStringTable.agP(), LazyStringTable.agp() },
                { LazyStringTable.agQ(), LazyStringTable.agq() },
                { LazyStringTable.agR(), LazyStringTable.agr() },
                { LazyStringTable.agS(), LazyStringTable.ags() },
                { LazyStringTable.aFb(), LazyStringTable.agT() },
                { LazyStringTable.WB(), LazyStringTable.agt() },
                { LazyStringTable.agU(), LazyStringTable.agu() }
            };

            // GetLength(0) counts rows, so the ten rows here give ten FileType objects, and each
            // one reads the registry once in its constructor.
            for (int index = 0; index < fileTypes.GetLength(0); index++)
            {
                FileType fileType = new FileType(fileTypes[index, 0], fileTypes[index, 1]);
                // The row gets the status text, the description, image 234 if registered or 252 if
                // not, and the FileType as its tag for the click handlers.
                ListItem listItem = new ListItem(fileType.isRegistered ? this.registeredText : this.notRegisteredText, fileType.description, fileType.isRegistered ? 234 : 252, fileType);

                this.extensionList.Items.Add(listItem);
            }

            // Clears the details labels set by ApplyLocalizedStrings until a row is clicked.
            this.extensionValueLabel.Text = LazyStringTable.E();
            this.associatedWithValueLabel.Text = LazyStringTable.E();

            // Handlers are attached here, so calling LoadExtensions more than once would add
            // duplicate rows and run each handler more than once.
            extensionList.Click += OnExtensionListClick;
            closeButton.Click += OnCloseClick;
            fixAllButton.Click += OnFixAllClick;
            fixButton.Click += new EventHandler(this.OnFixClick);
        }

        private void ApplyLocalizedStrings()
        {
            // These Details texts are replaced by LoadExtensions, which the constructor calls
            // afterwards.
            this.associatedWithValueLabel.Text = Strings.Details;
            this.associatedWithLabel.Text = Strings.AssociatedWith;
            this.extensionValueLabel.Text = Strings.Details;
            this.extensionLabel.Text = Strings.Extension;
            this.detailsTitleLabel.Text = Strings.Details;
            this.fixAllButton.Text = Strings.FixAll;
            this.fixButton.Text = Strings.Fix2;
            this.closeButton.Text = Strings.Close;
            this.instructionsLabel.Text = Strings.UseTheListBoxBelowToRegisterFileExtensionsWithWins;
            this.Text = Strings.WinsqlFileExtensionManager;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileExtensionManagerForm));
            this.detailsPanel = new BorderedPanel();
            this.associatedWithValueLabel = new Label();
            this.associatedWithLabel = new Label();
            this.extensionValueLabel = new Label();
            this.extensionLabel = new Label();
            this.detailsTitleLabel = new Label();
            this.buttonPanel = new BorderedPanel();
            this.fixAllButton = new TransparentImageButton();
            this.fixButton = new TransparentImageButton();
            this.closeButton = new TransparentImageButton();
            this.extensionList = new ImageListBox();
            this.headerPanel = new BorderedPanel();
            this.instructionsLabel = new Label();
            this.headerLabel = new Label();
            this.detailsPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            this.detailsPanel.Controls.Add(this.associatedWithValueLabel);
            this.detailsPanel.Controls.Add(this.associatedWithLabel);
            this.detailsPanel.Controls.Add(this.extensionValueLabel);
            this.detailsPanel.Controls.Add(this.extensionLabel);
            this.detailsPanel.Controls.Add(this.detailsTitleLabel);
            this.detailsPanel.Dock = DockStyle.Bottom;
            this.detailsPanel.Location = new Point(0, 288);
            this.detailsPanel.Name = LazyStringTable.aEX();
            this.detailsPanel.Size = new Size(498, 85);
            this.detailsPanel.TabIndex = 3;
            this.associatedWithValueLabel.AutoSize = true;
            this.associatedWithValueLabel.Location = new Point(101, 59);
            this.associatedWithValueLabel.Name = LazyStringTable.agV();
            this.associatedWithValueLabel.Size = new Size(39, 13);
            this.associatedWithValueLabel.TabIndex = 4;
            this.associatedWithValueLabel.Text = LazyStringTable.GetString455();
            this.associatedWithLabel.AutoSize = true;
            this.associatedWithLabel.Font = new Font(LazyStringTable.aAt(), 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.associatedWithLabel.Location = new Point(13, 59);
            this.associatedWithLabel.Name = LazyStringTable.aaL();
            this.associatedWithLabel.Size = new Size(84, 13);
            this.associatedWithLabel.TabIndex = 3;
            this.associatedWithLabel.Text = LazyStringTable.agv();
            this.extensionValueLabel.AutoSize = true;
            this.extensionValueLabel.Location = new Point(101, 37);
            this.extensionValueLabel.Name = LazyStringTable.agW();
            this.extensionValueLabel.Size = new Size(39, 13);
            this.extensionValueLabel.TabIndex = 2;
            this.extensionValueLabel.Text = LazyStringTable.GetString455();
            this.extensionLabel.AutoSize = true;
            this.extensionLabel.Font = new Font(LazyStringTable.aAt(), 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.extensionLabel.Location = new Point(13, 37);
            this.extensionLabel.Name = LazyStringTable.Zv();
            this.extensionLabel.Size = new Size(56, 13);
            this.extensionLabel.TabIndex = 1;
            this.extensionLabel.Text = LazyStringTable.agw();
            this.detailsTitleLabel.AutoSize = true;
            this.detailsTitleLabel.Font = new Font(LazyStringTable.aAt(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.detailsTitleLabel.Location = new Point(13, 11);
            this.detailsTitleLabel.Name = LazyStringTable.Zw();
            this.detailsTitleLabel.Size = new Size(46, 13);
            this.detailsTitleLabel.TabIndex = 0;
            this.detailsTitleLabel.Text = LazyStringTable.GetString455();
            this.buttonPanel.Controls.Add(this.fixAllButton);
            this.buttonPanel.Controls.Add(this.fixButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Location = new Point(0, 373);
            this.buttonPanel.Name = LazyStringTable.Zg();
            this.buttonPanel.Size = new Size(498, 57);
            this.buttonPanel.TabIndex = 2;
            this.fixAllButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.fixAllButton.Location = new Point(290, 17);
            this.fixAllButton.Name = LazyStringTable.agX();
            this.fixAllButton.Size = new Size(95, 28);
            this.fixAllButton.TabIndex = 2;
            this.fixAllButton.Text = LazyStringTable.agx();
            this.fixAllButton.TransparentColor = Color.White;
            this.fixAllButton.UseVisualStyleBackColor = true;
            this.fixButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.fixButton.Location = new Point(391, 17);
            this.fixButton.Name = LazyStringTable.agY();
            this.fixButton.Size = new Size(95, 28);
            this.fixButton.TabIndex = 1;
            this.fixButton.Text = LazyStringTable.agy();
            this.fixButton.TransparentColor = Color.White;
            this.fixButton.UseVisualStyleBackColor = true;
            this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.closeButton.Location = new Point(12, 17);
            this.closeButton.Name = LazyStringTable.zd();
            this.closeButton.Size = new Size(95, 28);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = LazyStringTable.ZG();
            this.closeButton.TransparentColor = Color.White;
            this.closeButton.UseVisualStyleBackColor = true;
            this.extensionList.ToggleOnDoubleClick = false;
            this.extensionList.Dock = DockStyle.Fill;
            this.extensionList.DrawMode = DrawMode.OwnerDrawFixed;
            this.extensionList.FormattingEnabled = true;
            this.extensionList.Images = null;
            this.extensionList.Location = new Point(0, 88);
            this.extensionList.Name = LazyStringTable.agZ();
            this.extensionList.Size = new Size(498, 342);
            this.extensionList.TabIndex = 1;
            this.headerPanel.Controls.Add(this.instructionsLabel);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = LazyStringTable.ZE();
            this.headerPanel.Size = new Size(498, 88);
            this.headerPanel.TabIndex = 0;
            this.instructionsLabel.AutoSize = true;
            this.instructionsLabel.Location = new Point(13, 61);
            this.instructionsLabel.Name = LazyStringTable.aAk();
            this.instructionsLabel.Size = new Size(296, 13);
            this.instructionsLabel.TabIndex = 1;
            this.instructionsLabel.Text = LazyStringTable.agz();
            this.headerLabel.Location = new Point(13, 13);
            this.headerLabel.Name = LazyStringTable.zA();
            this.headerLabel.Size = new Size(473, 48);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = LazyStringTable.E();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(498, 430);
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.extensionList);
            this.Controls.Add(this.headerPanel);
            this.Name = LazyStringTable.aHA();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = LazyStringTable.aHa();
            this.detailsPanel.ResumeLayout(false);
            this.detailsPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
