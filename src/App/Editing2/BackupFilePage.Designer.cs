using Controls;
using Resources2;

namespace App.Editing2
{
    /// <summary>
    /// Source file selector form
    /// </summary>
    public partial class BackupFilePage
    {
        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.Label lblDescription;

        private System.Windows.Forms.Label lblSelectFile;

        private System.Windows.Forms.TextBox txtFileName;

        private TransparentImageButton btnBrowse;

        private System.Windows.Forms.GroupBox grpFileDetails;

        private System.Windows.Forms.Label lblWarning;

        private System.Windows.Forms.Label lblTargetRdbmsValue;

        private System.Windows.Forms.Label lblSourceRdbmsValue;

        private System.Windows.Forms.Label lblNumberOfObjectsValue;

        private System.Windows.Forms.Label lblCreatedOnValue;

        private System.Windows.Forms.Label lblTargetRdbms;

        private System.Windows.Forms.Label lblSourceRdbms;

        private System.Windows.Forms.Label lblNumberOfObjects;

        private System.Windows.Forms.Label lblBackupCreatedOn;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new TransparentImageButton();
            this.grpFileDetails = new System.Windows.Forms.GroupBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblTargetRdbmsValue = new System.Windows.Forms.Label();
            this.lblSourceRdbmsValue = new System.Windows.Forms.Label();
            this.lblNumberOfObjectsValue = new System.Windows.Forms.Label();
            this.lblCreatedOnValue = new System.Windows.Forms.Label();
            this.lblTargetRdbms = new System.Windows.Forms.Label();
            this.lblSourceRdbms = new System.Windows.Forms.Label();
            this.lblNumberOfObjects = new System.Windows.Forms.Label();
            this.lblBackupCreatedOn = new System.Windows.Forms.Label();
            this.grpFileDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(67, 15);
            this.lblTitle.Name = "label1";
            this.lblTitle.Size = new System.Drawing.Size(266, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Backup Database Restore";
            // 
            // label2
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(72, 45);
            this.lblDescription.Name = "label2";
            this.lblDescription.Size = new System.Drawing.Size(392, 13);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "This wizard allows you to restore data for a database , that was previously backe" +
    "d up.";
            // 
            // label3
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(72, 76);
            this.lblSelectFile.Name = "label3";
            this.lblSelectFile.Size = new System.Drawing.Size(172, 13);
            this.lblSelectFile.TabIndex = 2;
            this.lblSelectFile.Text = "Select a file to restore(*.bkp) and click next";
            // 
            // txtfilename
            // 
            this.txtFileName.Location = new System.Drawing.Point(75, 93);
            this.txtFileName.Name = "txtfilename";
            this.txtFileName.Size = new System.Drawing.Size(335, 20);
            this.txtFileName.TabIndex = 3;
            this.txtFileName.Text = "txtfilename";
            // 
            // button1
            // 
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(416, 85);
            this.btnBrowse.Name = "button1";
            this.btnBrowse.Size = new System.Drawing.Size(95, 28);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.TransparentColor = System.Drawing.Color.White;
            this.btnBrowse.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.grpFileDetails.Controls.Add(this.lblWarning);
            this.grpFileDetails.Controls.Add(this.lblTargetRdbmsValue);
            this.grpFileDetails.Controls.Add(this.lblSourceRdbmsValue);
            this.grpFileDetails.Controls.Add(this.lblNumberOfObjectsValue);
            this.grpFileDetails.Controls.Add(this.lblCreatedOnValue);
            this.grpFileDetails.Controls.Add(this.lblTargetRdbms);
            this.grpFileDetails.Controls.Add(this.lblSourceRdbms);
            this.grpFileDetails.Controls.Add(this.lblNumberOfObjects);
            this.grpFileDetails.Controls.Add(this.lblBackupCreatedOn);
            this.grpFileDetails.Location = new System.Drawing.Point(75, 120);
            this.grpFileDetails.Name = "groupBox1";
            this.grpFileDetails.Size = new System.Drawing.Size(436, 190);
            this.grpFileDetails.TabIndex = 5;
            this.grpFileDetails.TabStop = false;
            this.grpFileDetails.Text = "File details";
            // 
            // label7
            // 
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(133, 135);
            this.lblWarning.Name = "label7";
            this.lblWarning.Size = new System.Drawing.Size(297, 48);
            this.lblWarning.TabIndex = 11;
            this.lblWarning.Text = LazyStringTable.Label10Text();
            // 
            // label9
            // 
            this.lblTargetRdbmsValue.AutoSize = true;
            this.lblTargetRdbmsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetRdbmsValue.Location = new System.Drawing.Point(133, 108);
            this.lblTargetRdbmsValue.Name = "label9";
            this.lblTargetRdbmsValue.Size = new System.Drawing.Size(48, 13);
            this.lblTargetRdbmsValue.TabIndex = 10;
            this.lblTargetRdbmsValue.Text = LazyStringTable.Label11Text();
            // 
            // label2
            // 
            this.lblSourceRdbmsValue.AutoSize = true;
            this.lblSourceRdbmsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceRdbmsValue.Location = new System.Drawing.Point(133, 82);
            this.lblSourceRdbmsValue.Name = "label2";
            this.lblSourceRdbmsValue.Size = new System.Drawing.Size(48, 13);
            this.lblSourceRdbmsValue.TabIndex = 9;
            this.lblSourceRdbmsValue.Text = LazyStringTable.Label5Text();
            // 
            // label5
            // 
            this.lblNumberOfObjectsValue.AutoSize = true;
            this.lblNumberOfObjectsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfObjectsValue.Location = new System.Drawing.Point(133, 56);
            this.lblNumberOfObjectsValue.Name = "label5";
            this.lblNumberOfObjectsValue.Size = new System.Drawing.Size(41, 13);
            this.lblNumberOfObjectsValue.TabIndex = 8;
            this.lblNumberOfObjectsValue.Text = LazyStringTable.Label12Text();
            // 
            // label3
            // 
            this.lblCreatedOnValue.AutoSize = true;
            this.lblCreatedOnValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreatedOnValue.Location = new System.Drawing.Point(133, 30);
            this.lblCreatedOnValue.Name = "label3";
            this.lblCreatedOnValue.Size = new System.Drawing.Size(41, 13);
            this.lblCreatedOnValue.TabIndex = 7;
            this.lblCreatedOnValue.Text = LazyStringTable.Label7Text();
            // 
            // lblTargetRdbms
            // 
            this.lblTargetRdbms.AutoSize = true;
            this.lblTargetRdbms.Location = new System.Drawing.Point(44, 108);
            this.lblTargetRdbms.Name = "lblTargetRdbms";
            this.lblTargetRdbms.Size = new System.Drawing.Size(83, 13);
            this.lblTargetRdbms.TabIndex = 6;
            this.lblTargetRdbms.Text = LazyStringTable.TargetRdbmsText();
            this.lblTargetRdbms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSourceRdbms
            // 
            this.lblSourceRdbms.AutoSize = true;
            this.lblSourceRdbms.Location = new System.Drawing.Point(41, 82);
            this.lblSourceRdbms.Name = "lblSourceRdbms";
            this.lblSourceRdbms.Size = new System.Drawing.Size(86, 13);
            this.lblSourceRdbms.TabIndex = 5;
            this.lblSourceRdbms.Text = LazyStringTable.SourceRdbmsText();
            this.lblSourceRdbms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumberOfObjects
            // 
            this.lblNumberOfObjects.AutoSize = true;
            this.lblNumberOfObjects.Location = new System.Drawing.Point(31, 56);
            this.lblNumberOfObjects.Name = "lblNumberOfObjects";
            this.lblNumberOfObjects.Size = new System.Drawing.Size(96, 13);
            this.lblNumberOfObjects.TabIndex = 4;
            this.lblNumberOfObjects.Text = LazyStringTable.NumberOfObjectsText();
            this.lblNumberOfObjects.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBackupCreatedOn
            // 
            this.lblBackupCreatedOn.AutoSize = true;
            this.lblBackupCreatedOn.Location = new System.Drawing.Point(26, 30);
            this.lblBackupCreatedOn.Name = "lblBackupCreatedOn";
            this.lblBackupCreatedOn.Size = new System.Drawing.Size(101, 13);
            this.lblBackupCreatedOn.TabIndex = 3;
            this.lblBackupCreatedOn.Text = LazyStringTable.BackupCreatedOnText();
            this.lblBackupCreatedOn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OfflineRestoreWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpFileDetails);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblSelectFile);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Name = "OfflineRestoreWizard";
            this.Size = new System.Drawing.Size(547, 324);
            this.grpFileDetails.ResumeLayout(false);
            this.grpFileDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
