/*
 * Offers two mutually exclusive ToggleButtons for choosing the kind of executable, with the upper
 * one checked at start. The click handler clears the other button, and IsStaticTypeSelected
 * reports the lower button's state. SetStaticTypeEnabled lets the caller disable the lower choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using Dialogs;
using Resources2;

namespace App.Editing2
{
    public class ExecutableTypePanel : UserControl
    {
        private System.Windows.Forms.GroupBox typeGroupBox;
        private System.Windows.Forms.Label dynamicDescriptionLabel;
        private System.Windows.Forms.Label dynamicTitleLabel;
        private System.Windows.Forms.Label staticDescriptionLabel;
        private System.Windows.Forms.Label staticTitleLabel;
        private ToggleButton lowerTypeButton;
        private ToggleButton upperTypeButton;
        private IContainer components = null;

        public ExecutableTypePanel()
        {
            InitializeComponent();
            InitializeLocalizedComponents();

            // Runs after InitializeLocalizedComponents, so these joined texts replace the
            // localized description texts. Each joins two parts with Logger.Ma placed twice
            // between them.
            staticDescriptionLabel.Text =  LazyStringTable.aRi() + Logger.Ma + Logger.Ma + LazyStringTable.aRJ();
            dynamicDescriptionLabel.Text = LazyStringTable.aRj() + Logger.Ma + Logger.Ma + LazyStringTable.aRK();

            upperTypeButton.Checked = true;

            lowerTypeButton.Image = ImageCatalog.A().A(ImageCatalog.TypeImageKeys.avj);
            upperTypeButton.Image = ImageCatalog.A().A(ImageCatalog.TypeImageKeys.avK);
        }

        public void SetStaticTypeEnabled(bool flag)
        {
            // Disabling does not change Checked, so if the lower button was already checked,
            // IsStaticTypeSelected still returns true.
            lowerTypeButton.Enabled = flag;
        }

        private void type_button_click(Object obj, EventArgs e)
        {
            // Only the other button is cleared; whether the clicked button becomes checked is left
            // to ToggleButton itself.
            if (obj == lowerTypeButton)
            {
                upperTypeButton.Checked = false;
            }
            else
            {
                lowerTypeButton.Checked = false;
            }
        }

        internal bool IsStaticTypeSelected()
        {
            // Depends only on the lower button, so it is false while the upper button, the
            // default, is checked.
            return lowerTypeButton.Checked;
        }

        private void InitializeLocalizedComponents()
        {
            typeGroupBox.Text = WinSQL.Properties.Strings.ExecutableType;

            dynamicDescriptionLabel.Text = WinSQL.Properties.Strings.Label6;
            dynamicTitleLabel.Text = WinSQL.Properties.Strings.DynamicExecutable;
            staticDescriptionLabel.Text = WinSQL.Properties.Strings.Label2;
            staticTitleLabel.Text = WinSQL.Properties.Strings.StaticExecutable;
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
        /// Both buttons have AllowReselect set to false and start unchecked here; the constructor
        /// then checks the upper one.
        /// </summary>
        private void InitializeComponent()
        {
            this.typeGroupBox = new System.Windows.Forms.GroupBox();
            this.dynamicDescriptionLabel = new System.Windows.Forms.Label();
            this.dynamicTitleLabel = new System.Windows.Forms.Label();
            this.staticDescriptionLabel = new System.Windows.Forms.Label();
            this.staticTitleLabel = new System.Windows.Forms.Label();
            this.lowerTypeButton = new ToggleButton();
            this.upperTypeButton = new ToggleButton();
            this.typeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // typeGroupBox
            // 
            this.typeGroupBox.Controls.Add(this.dynamicDescriptionLabel);
            this.typeGroupBox.Controls.Add(this.dynamicTitleLabel);
            this.typeGroupBox.Controls.Add(this.staticDescriptionLabel);
            this.typeGroupBox.Controls.Add(this.staticTitleLabel);
            this.typeGroupBox.Controls.Add(this.lowerTypeButton);
            this.typeGroupBox.Controls.Add(this.upperTypeButton);
            this.typeGroupBox.Location = new System.Drawing.Point(14, 10);
            this.typeGroupBox.Name = LazyStringTable.aAV();
            this.typeGroupBox.Size = new System.Drawing.Size(452, 313);
            this.typeGroupBox.TabIndex = 0;
            this.typeGroupBox.TabStop = false;
            this.typeGroupBox.Text = LazyStringTable.aRk();
            // 
            // dynamicDescriptionLabel
            // 
            this.dynamicDescriptionLabel.Location = new System.Drawing.Point(126, 203);
            this.dynamicDescriptionLabel.Name = LazyStringTable.aRL();
            this.dynamicDescriptionLabel.Size = new System.Drawing.Size(300, 107);
            this.dynamicDescriptionLabel.TabIndex = 5;
            this.dynamicDescriptionLabel.Text = LazyStringTable.Zw();
            // 
            // dynamicTitleLabel
            // 
            this.dynamicTitleLabel.AutoSize = true;
            this.dynamicTitleLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.dynamicTitleLabel.Location = new System.Drawing.Point(126, 177);
            this.dynamicTitleLabel.Name = LazyStringTable.Zv();
            this.dynamicTitleLabel.Size = new System.Drawing.Size(138, 16);
            this.dynamicTitleLabel.TabIndex = 4;
            this.dynamicTitleLabel.Text = LazyStringTable.aRl();
            // 
            // staticDescriptionLabel
            // 
            this.staticDescriptionLabel.Location = new System.Drawing.Point(126, 56);
            this.staticDescriptionLabel.Name = LazyStringTable.aRM();
            this.staticDescriptionLabel.Size = new System.Drawing.Size(300, 104);
            this.staticDescriptionLabel.TabIndex = 3;
            this.staticDescriptionLabel.Text = LazyStringTable.aAk();
            // 
            // staticTitleLabel
            // 
            this.staticTitleLabel.AutoSize = true;
            this.staticTitleLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.staticTitleLabel.Location = new System.Drawing.Point(126, 30);
            this.staticTitleLabel.Name = LazyStringTable.zA();
            this.staticTitleLabel.Size = new System.Drawing.Size(119, 16);
            this.staticTitleLabel.TabIndex = 2;
            this.staticTitleLabel.Text = LazyStringTable.aRm();
            // 
            // lowerTypeButton
            // 
            this.lowerTypeButton.AllowReselect = false;
            this.lowerTypeButton.Location = new System.Drawing.Point(19, 177);
            this.lowerTypeButton.Name = LazyStringTable.aRN();
            this.lowerTypeButton.Checked = false;
            this.lowerTypeButton.Size = new System.Drawing.Size(64, 64);
            this.lowerTypeButton.TabIndex = 1;
            this.lowerTypeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lowerTypeButton.TransparentColor = System.Drawing.Color.White;
            this.lowerTypeButton.UseVisualStyleBackColor = true;
            this.lowerTypeButton.Click += new System.EventHandler(this.type_button_click);
            // 
            // upperTypeButton
            // 
            this.upperTypeButton.AllowReselect = false;
            this.upperTypeButton.Location = new System.Drawing.Point(19, 30);
            this.upperTypeButton.Name = LazyStringTable.aRn();
            this.upperTypeButton.Checked = false;
            this.upperTypeButton.Size = new System.Drawing.Size(64, 64);
            this.upperTypeButton.TabIndex = 0;
            this.upperTypeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.upperTypeButton.TransparentColor = System.Drawing.Color.White;
            this.upperTypeButton.UseVisualStyleBackColor = true;
            this.upperTypeButton.Click += new System.EventHandler(this.type_button_click);
            // 
            // ExecutableTypePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.typeGroupBox);
            this.Name = LazyStringTable.aRO();
            this.Size = new System.Drawing.Size(480, 333);
            this.typeGroupBox.ResumeLayout(false);
            this.typeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
