/*
 * Shows a modal success notice with two check boxes and returns the user's choices as a bit set.
 * The constructor builds the controls, replaces the layout captions with localized strings and
 * checks both boxes. ShowAndGetOptions then blocks in ShowDialog and, once the dialog closes,
 * folds the box states into RunExecutableFlag and OpenFolderFlag. The form itself acts on neither
 * flag.
 */
#region

using System.Windows.Forms;
using Controls;
using ImageKey = Controls.ImageCatalog.ImageKey;

#endregion

namespace App.DataBagWizard
{
    /// <summary>
    /// Modal notice shown after an executable is built. It asks whether to run the file and whether
    /// to open its folder.
    /// </summary>
    public class ExecutableStatusForm : Form
    {
        /// <summary>
        /// Bit flags that ShowAndGetOptions combines. Both checked gives 1 | 2 = 3, and neither
        /// checked gives 0.
        /// </summary>
        public const int RunExecutableFlag = 1;
        /// <summary>
        /// Distinct bits, so the flags can be tested independently, as in (flags &amp;
        /// OpenFolderFlag) != 0.
        /// </summary>
        public const int OpenFolderFlag = 2;
        private readonly System.ComponentModel.IContainer components = null;

        private BorderedPanel panelButtons;
        private TransparentImageButton okButton;
        private GroupBox statusGroupBox;
        private CheckBox openFolderCheckBox;
        private CheckBox runExecutableCheckBox;
        private Label messageLabel;

        public ExecutableStatusForm()
        {
            // Must run first, because every line below reads a control that InitializeComponent
            // creates.
            InitializeComponent();
            InitializeMyComponents();

            // Both options start checked, so closing with OK by default asks for both actions.
            openFolderCheckBox.Checked = true;
            runExecutableCheckBox.Checked = true;
            okButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OkIcon);
            // With the button's DialogResult set, a click closes the modal dialog with OK, so no
            // Click handler is needed.
            okButton.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Blocks until the dialog closes. The boxes are read however it was closed, including with
        /// the window's close button, so the caller always gets a value from 0 to 3.
        /// </summary>
        public int ShowAndGetOptions(IWin32Window owner)
        {
            ShowDialog(owner);

            var flags = 0;
            if (openFolderCheckBox.Checked)
            {
                flags |= OpenFolderFlag;
            }
            if (runExecutableCheckBox.Checked)
            {
                flags |= RunExecutableFlag;
            }
            return flags;
        }

        /// <summary>
        /// Runs after InitializeComponent, so these localized texts replace the placeholder
        /// captions set there.
        /// </summary>
        private void InitializeMyComponents()
        {
            statusGroupBox.Text = WinSQL.Properties.Strings.Success;
            messageLabel.Text = WinSQL.Properties.Strings.TheTargetExeFileHasBeenCreatedSuccessfully;
            runExecutableCheckBox.Text = WinSQL.Properties.Strings.RunNewlyCreatedExecutable;
            openFolderCheckBox.Text = WinSQL.Properties.Strings.OpenTheFolderContainingFile;
            okButton.Text = WinSQL.Properties.Strings.Ok;
            Text = WinSQL.Properties.Strings.ExecutableStatus;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed layout. Its captions are placeholders that InitializeMyComponents overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            panelButtons = new BorderedPanel();
            statusGroupBox = new GroupBox();
            messageLabel = new Label();
            runExecutableCheckBox = new CheckBox();
            openFolderCheckBox = new CheckBox();
            okButton = new TransparentImageButton();
            panelButtons.SuspendLayout();
            statusGroupBox.SuspendLayout();
            SuspendLayout();

            panelButtons.Controls.Add(okButton);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Location = new System.Drawing.Point(0, 140);
            panelButtons.Name = "panel1";
            panelButtons.Size = new System.Drawing.Size(295, 54);
            panelButtons.TabIndex = 0;

            statusGroupBox.Controls.Add(openFolderCheckBox);
            statusGroupBox.Controls.Add(runExecutableCheckBox);
            statusGroupBox.Controls.Add(messageLabel);
            statusGroupBox.Location = new System.Drawing.Point(12, 12);
            statusGroupBox.Name = "groupBox1";
            statusGroupBox.Size = new System.Drawing.Size(270, 122);
            statusGroupBox.TabIndex = 1;
            statusGroupBox.TabStop = false;
            statusGroupBox.Text = "groupBox1";

            messageLabel.AutoSize = true;
            messageLabel.Location = new System.Drawing.Point(6, 26);
            messageLabel.Name = "label1";
            messageLabel.Size = new System.Drawing.Size(245, 13);
            messageLabel.TabIndex = 0;
            messageLabel.Text = "The export Executable has been created successfully in `";

            runExecutableCheckBox.AutoSize = true;
            runExecutableCheckBox.Location = new System.Drawing.Point(9, 63);
            runExecutableCheckBox.Name = "checkBox1";
            runExecutableCheckBox.Size = new System.Drawing.Size(170, 17);
            runExecutableCheckBox.TabIndex = 1;
            runExecutableCheckBox.Text = "&Run The Newly Created Executable";
            runExecutableCheckBox.UseVisualStyleBackColor = true;

            openFolderCheckBox.AutoSize = true;
            openFolderCheckBox.Location = new System.Drawing.Point(9, 86);
            openFolderCheckBox.Name = "checkBox2";
            openFolderCheckBox.Size = new System.Drawing.Size(167, 17);
            openFolderCheckBox.TabIndex = 2;
            openFolderCheckBox.Text = "&Open The Folder That Contains The File";
            openFolderCheckBox.UseVisualStyleBackColor = true;

            okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            okButton.Location = new System.Drawing.Point(93, 14);
            okButton.Name = "buttonOK";
            okButton.Size = new System.Drawing.Size(95, 28);
            okButton.TabIndex = 0;
            okButton.Text = "&OK";
            okButton.TransparentColor = System.Drawing.Color.White;
            okButton.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(295, 194);
            Controls.Add(statusGroupBox);
            Controls.Add(panelButtons);
            Name = @"SaveAsExeForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = @"Export Status";
            panelButtons.ResumeLayout(false);
            statusGroupBox.ResumeLayout(false);
            statusGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
