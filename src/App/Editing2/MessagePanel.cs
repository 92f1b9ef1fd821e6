/*
 * Shows a caption and read-only multi-line details text, both set together through SetMessage.
 */
using System.ComponentModel;
using System.Windows.Forms;

using App.Connections;
using Resources2;

namespace App.Editing2
{
    public class MessagePanel : UserControl
    {
        IContainer components = null;

        public MessagePanel()
        {
            InitializeComponent();
            InitializeStrings();
            // The details can be selected and copied but not edited.
            textBoxDetails.ReadOnly = true;
        }

        /// <summary>
        /// Overwrites the caption that InitializeStrings set from resources.
        /// </summary>
        public void SetMessage(string label, string details)
        {
            labelCaption.Text = label;
            textBoxDetails.Text = details;
        }

        private void InitializeStrings()
        {
            // Default caption, shown until SetMessage is called.
            labelCaption.Text = WinSQL.Properties.Strings.Label;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCaption = new System.Windows.Forms.Panel();
            this.labelCaption = new System.Windows.Forms.Label();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            this.panelCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption.Controls.Add(this.labelCaption);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.ForeColor = System.Drawing.SystemColors.Control;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = LazyStringTable.ZE();
            this.panelCaption.Size = new System.Drawing.Size(325, 29);
            this.panelCaption.TabIndex = 0;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Font = new System.Drawing.Font(LazyStringTable.pU(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCaption.Location = new System.Drawing.Point(4, 8);
            this.labelCaption.Name = LazyStringTable.aGQ();
            this.labelCaption.Size = new System.Drawing.Size(39, 14);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = LazyStringTable.zA();
            // 
            // textBoxDetails
            // 
            this.textBoxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDetails.Location = new System.Drawing.Point(0, 29);
            this.textBoxDetails.Multiline = true;
            this.textBoxDetails.Name = LazyStringTable.are();
            this.textBoxDetails.Size = new System.Drawing.Size(325, 69);
            this.textBoxDetails.TabIndex = 1;
            // 
            // MessagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxDetails);
            this.Controls.Add(this.panelCaption);
            this.Name = LazyStringTable.arF();
            this.Size = new System.Drawing.Size(325, 98);
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.TextBox textBoxDetails;
    }
}
