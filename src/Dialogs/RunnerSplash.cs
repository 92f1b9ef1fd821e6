/*
 * Borderless 63 by 69 pixel window that only shows a small picture from the resources. Its blue
 * background is also its TransparencyKey, so the blue parts of the form are drawn transparent and
 * only the picture remains visible.
 */
using Controls;
using Resources2;
using System.Windows.Forms;
using WinSQL.Properties;
namespace Dialogs
{
    /// <summary>
    /// Small borderless form showing the runner image.
    /// </summary>
    public class RunnerSplash : BaseForm
    {
        private PictureBox runnerPictureBox;
        /// <summary>
        /// Initializes a new instance of the <see cref="RunnerSplash"/> class.
        /// </summary>
        public RunnerSplash()
        {
            InitializeComponent();
            ApplyResources();
        }

        /// <summary>
        /// Applies the localized texts.
        /// </summary>
        private void ApplyResources()
        {
            Text = Strings.Runner;
        }

        #region Designer

        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose only runs the base disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
            runnerPictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)runnerPictureBox).BeginInit();
            SuspendLayout();
            runnerPictureBox.Image = global::WinSQL.Properties.Resources.runnerSmall;
            runnerPictureBox.Location = new System.Drawing.Point(0, 0);
            runnerPictureBox.Name = LazyStringTable.aRP();
            runnerPictureBox.Size = new System.Drawing.Size(54, 62);
            runnerPictureBox.TabIndex = 0;
            runnerPictureBox.TabStop = false;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Blue;
            ClientSize = new System.Drawing.Size(63, 69);
            Controls.Add(runnerPictureBox);
            FormBorderStyle = FormBorderStyle.None;
            Name = LazyStringTable.GetCachedString1101();
            Text = LazyStringTable.GetCachedString1101();
            TransparencyKey = System.Drawing.Color.Blue;
            ((System.ComponentModel.ISupportInitialize)runnerPictureBox).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
