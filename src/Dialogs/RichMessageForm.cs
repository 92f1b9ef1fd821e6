using Controls;
using Resources2;
using System;
using System.Windows.Forms;
using WinSQL.Properties;
namespace Dialogs
{
    /// <summary>
    /// Displays a rich text message.
    /// </summary>
    public class RichMessageForm : BaseForm
    {
        /// <summary>
        /// Results are read after ShowDialog returns, so the check box state must survive the form
        /// closing.
        /// </summary>
        private Panel bottomPanel;
        private CheckBox dontShowAgainCheckBox;
        private Button closeButton;
        private RichTextBox richTextBox;
        /// <summary>
        /// Initializes a new instance of the <see cref="RichMessageForm"/> class.
        /// </summary>
        public RichMessageForm()
        {
            InitializeComponent();
            ApplyResources();
            closeButton.Click += OnCloseClick;
            CancelButton = closeButton;
        }

        /// <summary>
        /// Handles the Click event of the close button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Displays the specified rich text.
        /// </summary>
        /// <param name="owner">The owner window.</param>
        /// <param name="title">The title.</param>
        /// <param name="rtf">The rich text.</param>
        /// <param name="showDontShowAgain">if set to <c>true</c> the "don't show again" box is shown.</param>
        /// <returns>1 if the "don't show again" box was checked; otherwise 0.</returns>
        public int ShowRichMessage(IWin32Window owner, string title, string rtf, bool showDontShowAgain)
        {
            // Assigning Rtf requires valid rich text; an invalid string throws here, before the
            // try, and reaches the caller.
            richTextBox.Rtf = rtf;
            dontShowAgainCheckBox.Visible = showDontShowAgain;
            Text = title;
            // Any exception from showing the dialog is swallowed and reported as 0, the same as
            // the box being left unchecked.
            try
            {
                ShowDialog(owner);
                // The check box is read even when it was hidden, so a hidden box yields 0 unless
                // it was checked some other way.
                return dontShowAgainCheckBox.Checked ? 1 : 0;
            }
            catch (Exception)
            {
            }

            return 0;
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Applies the localized texts.
        /// </summary>
        private void ApplyResources()
        {
            closeButton.Text = Strings.Close;
            dontShowAgainCheckBox.Text = Strings.DonTDisplayThisMessageAgain;
            Text = Strings.Richmessageform;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            bottomPanel = new Panel();
            closeButton = new Button();
            richTextBox = new RichTextBox();
            dontShowAgainCheckBox = new CheckBox();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            bottomPanel.Controls.Add(dontShowAgainCheckBox);
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 304);
            bottomPanel.Name = LazyStringTable.ZE();
            bottomPanel.Size = new System.Drawing.Size(489, 52);
            bottomPanel.TabIndex = 0;
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeButton.Location = new System.Drawing.Point(382, 12);
            closeButton.Name = LazyStringTable.zd();
            closeButton.Size = new System.Drawing.Size(95, 28);
            closeButton.TabIndex = 0;
            closeButton.Text = LazyStringTable.ZG();
            closeButton.UseVisualStyleBackColor = true;
            richTextBox.Dock = DockStyle.Fill;
            richTextBox.Location = new System.Drawing.Point(0, 0);
            richTextBox.Name = LazyStringTable.are();
            richTextBox.Size = new System.Drawing.Size(489, 304);
            richTextBox.TabIndex = 1;
            richTextBox.Text = LazyStringTable.E();
            dontShowAgainCheckBox.AutoSize = true;
            dontShowAgainCheckBox.Location = new System.Drawing.Point(12, 19);
            dontShowAgainCheckBox.Name = LazyStringTable.BfB();
            dontShowAgainCheckBox.Size = new System.Drawing.Size(179, 17);
            dontShowAgainCheckBox.TabIndex = 1;
            dontShowAgainCheckBox.Text = LazyStringTable.Bfb();
            dontShowAgainCheckBox.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(489, 356);
            Controls.Add(richTextBox);
            Controls.Add(bottomPanel);
            Name = LazyStringTable.BfC();
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.BfC();
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
