namespace App.Editing2
{
    /// <summary>
    /// RestoreOptionsPage : UserControl
    /// </summary>
    public partial class RestoreOptionsPage
    {
        /// <summary>
        /// Declaring Group Box inside the group box 1
        /// </summary>
        private System.Windows.Forms.GroupBox grpRestoreOptions;

        /// <summary>
        /// Declaring Post transfer text editor
        /// </summary>
        private ScintillaNET.Scintilla txtPostTransferScript;

        /// <summary>
        /// Declaring Label for post transfer
        /// </summary>
        private System.Windows.Forms.Label lblPostTransferScript;

        /// <summary>
        /// Declaring Pre transfer text editor
        /// </summary>
        private ScintillaNET.Scintilla txtPreTransferScript;

        /// <summary>
        /// Declaring label for Pre-Transfer
        /// </summary>
        private System.Windows.Forms.Label lblPreTransferScript;

        /// <summary>
        /// Declaring Abort Operation if error occur checkbox
        /// </summary>
        private System.Windows.Forms.CheckBox chkAbortOnError;

        /// <summary>
        /// Declaring Drop Existing table in target database checkbox
        /// </summary>
        private System.Windows.Forms.CheckBox chkDropExistingTables;

        /// <summary>
        /// Declaring progress bar for restore operation
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;

        /// <summary>
        /// Declaring Label to change label value during Progress of Restore
        /// </summary>
        private System.Windows.Forms.Label lblStatus;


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
            this.grpRestoreOptions = new System.Windows.Forms.GroupBox();
            this.txtPostTransferScript = new ScintillaNET.Scintilla();
            this.lblPostTransferScript = new System.Windows.Forms.Label();
            this.txtPreTransferScript = new ScintillaNET.Scintilla();
            this.lblPreTransferScript = new System.Windows.Forms.Label();
            this.chkAbortOnError = new System.Windows.Forms.CheckBox();
            this.chkDropExistingTables = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpRestoreOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.grpRestoreOptions.Controls.Add(this.txtPostTransferScript);
            this.grpRestoreOptions.Controls.Add(this.lblPostTransferScript);
            this.grpRestoreOptions.Controls.Add(this.txtPreTransferScript);
            this.grpRestoreOptions.Controls.Add(this.lblPreTransferScript);
            this.grpRestoreOptions.Controls.Add(this.chkAbortOnError);
            this.grpRestoreOptions.Controls.Add(this.chkDropExistingTables);
            this.grpRestoreOptions.Location = new System.Drawing.Point(16, 16);
            this.grpRestoreOptions.Name = "groupBox1";
            this.grpRestoreOptions.Size = new System.Drawing.Size(515, 249);
            this.grpRestoreOptions.TabIndex = 0;
            this.grpRestoreOptions.TabStop = false;
            this.grpRestoreOptions.Text = "Restore Options";
            // 
            // txtPostTransferScript
            // 
            this.txtPostTransferScript.Location = new System.Drawing.Point(21, 165);
            this.txtPostTransferScript.Name = "txtPostTransferScript";
            this.txtPostTransferScript.Size = new System.Drawing.Size(477, 65);
            this.txtPostTransferScript.TabIndex = 5;
            // 
            // label2
            // 
            this.lblPostTransferScript.AutoSize = true;
            this.lblPostTransferScript.Location = new System.Drawing.Point(18, 148);
            this.lblPostTransferScript.Name = "label2";
            this.lblPostTransferScript.Size = new System.Drawing.Size(100, 13);
            this.lblPostTransferScript.TabIndex = 4;
            this.lblPostTransferScript.Text = "Post Transfer Script :";
            // 
            // txtPreTransferScript
            // 
            this.txtPreTransferScript.Location = new System.Drawing.Point(21, 75);
            this.txtPreTransferScript.Name = "txtPreTransferScript";
            this.txtPreTransferScript.Size = new System.Drawing.Size(477, 66);
            this.txtPreTransferScript.TabIndex = 3;
            // 
            // label1
            // 
            this.lblPreTransferScript.AutoSize = true;
            this.lblPreTransferScript.Location = new System.Drawing.Point(18, 58);
            this.lblPreTransferScript.Name = "label1";
            this.lblPreTransferScript.Size = new System.Drawing.Size(95, 13);
            this.lblPreTransferScript.TabIndex = 2;
            this.lblPreTransferScript.Text = "Pre Transfer Script :";
            // 
            // chkAbortOpratiorIfAnErrorOccured
            // 
            this.chkAbortOnError.AutoSize = true;
            this.chkAbortOnError.Location = new System.Drawing.Point(18, 38);
            this.chkAbortOnError.Name = "chkAbortOpratiorIfAnErrorOccured";
            this.chkAbortOnError.Size = new System.Drawing.Size(180, 17);
            this.chkAbortOnError.TabIndex = 1;
            this.chkAbortOnError.Text = "Abort operation if an error occurs.";
            this.chkAbortOnError.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.chkDropExistingTables.AutoSize = true;
            this.chkDropExistingTables.Location = new System.Drawing.Point(18, 20);
            this.chkDropExistingTables.Name = "checkBox1";
            this.chkDropExistingTables.Size = new System.Drawing.Size(224, 17);
            this.chkDropExistingTables.TabIndex = 0;
            this.chkDropExistingTables.Text = "Drop existing tables in the target database";
            this.chkDropExistingTables.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 292);
            this.progressBar.Name = "progressBar1";
            this.progressBar.Size = new System.Drawing.Size(515, 23);
            this.progressBar.TabIndex = 1;
            // 
            // label9
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(16, 272);
            this.lblStatus.Name = "label9";
            this.lblStatus.Size = new System.Drawing.Size(53, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "label9";
            // 
            // DataSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.grpRestoreOptions);
            this.Name = "DataSetupForm";
            this.Size = new System.Drawing.Size(547, 324);
            this.grpRestoreOptions.ResumeLayout(false);
            this.grpRestoreOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
