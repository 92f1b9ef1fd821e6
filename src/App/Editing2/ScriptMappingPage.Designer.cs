using Controls;

namespace App.Editing2
{
    /// <summary>
    /// ScriptMappingPage : UserControl
    /// </summary>
    public partial class ScriptMappingPage 
    {

        private System.Windows.Forms.Label lblDescription;

        private System.Windows.Forms.Label lblSourceTable;

        private System.Windows.Forms.Label lblTargetTable;

        private ImageComboBox cmbSourceTable;

        private System.Windows.Forms.TextBox txtTargetTable;

        private ScintillaNET.Scintilla txtMigrationScript;

        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblSourceTable = new System.Windows.Forms.Label();
            this.lblTargetTable = new System.Windows.Forms.Label();
            this.cmbSourceTable = new ImageComboBox();
            this.txtTargetTable = new System.Windows.Forms.TextBox();
            this.txtMigrationScript = new ScintillaNET.Scintilla();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 9);
            this.lblDescription.Name = "label1";
            this.lblDescription.Size = new System.Drawing.Size(520, 35);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "This wizard will allow you to migrate a table from another connection or from the " +
                "same connection";
            // 
            // label2
            // 
            this.lblSourceTable.AutoSize = true;
            this.lblSourceTable.Location = new System.Drawing.Point(15, 48);
            this.lblSourceTable.Name = "label2";
            this.lblSourceTable.Size = new System.Drawing.Size(99, 13);
            this.lblSourceTable.TabIndex = 1;
            this.lblSourceTable.Text = "Source Table Name";
            // 
            // label3
            // 
            this.lblTargetTable.AutoSize = true;
            this.lblTargetTable.Location = new System.Drawing.Point(15, 79);
            this.lblTargetTable.Name = "label3";
            this.lblTargetTable.Size = new System.Drawing.Size(96, 13);
            this.lblTargetTable.TabIndex = 2;
            this.lblTargetTable.Text = "Target Table Name";
            // 
            // cmbSourceTable
            // 
            this.cmbSourceTable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSourceTable.FormattingEnabled = true;
            this.cmbSourceTable.Images = null;
            this.cmbSourceTable.Location = new System.Drawing.Point(121, 48);
            this.cmbSourceTable.Name = "cmbSourceTable";
            this.cmbSourceTable.Size = new System.Drawing.Size(377, 21);
            this.cmbSourceTable.TabIndex = 3;
            // 
            // txtTargetTable
            // 
            this.txtTargetTable.Location = new System.Drawing.Point(121, 76);
            this.txtTargetTable.Name = "txtTargetTable";
            this.txtTargetTable.Size = new System.Drawing.Size(377, 20);
            this.txtTargetTable.TabIndex = 4;
            // 
            // txtMigrationScript
            // 
            this.txtMigrationScript.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMigrationScript.Location = new System.Drawing.Point(0, 112);
            this.txtMigrationScript.Name = "txtMigrationScript";
            this.txtMigrationScript.Size = new System.Drawing.Size(547, 212);
            this.txtMigrationScript.TabIndex = 5;
            this.txtMigrationScript.Text = "";
            // 
            // DestTableSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtMigrationScript);
            this.Controls.Add(this.txtTargetTable);
            this.Controls.Add(this.cmbSourceTable);
            this.Controls.Add(this.lblTargetTable);
            this.Controls.Add(this.lblSourceTable);
            this.Controls.Add(this.lblDescription);
            this.Name = "DestTableSelectorForm";
            this.Size = new System.Drawing.Size(547, 324);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      
        #endregion
    }
}
