using App.Connections;
using App.Editing;
using System;
using System.Windows.Forms;
using WinSQL.Properties;

namespace App.Editing2
{
    /// <summary>
    /// This is the UserControl for Data setup(Configuration) form. 
    /// 
    /// Specifies the options that needed to be configured before Migrating/Exporting Data
    /// </summary>
    public partial class RestoreOptionsPage : UserControl
    {
        /// <summary>
        /// Declaring Wizard
        /// </summary>
        private readonly DatabaseContext wizard;

        
        /// <summary>
        /// Initializes the restore options page
        /// </summary>
        public RestoreOptionsPage()
        {
            // Designer-only constructor: wizard stays null, so InitializeProgress would throw
            // here.
            this.InitializeComponent();
            this.LocalizeTexts();
            lblStatus.Text = String.Empty;
        }

        /// <summary>
        /// Initialize a new instance of the Data SetupForm class with the specified wizard.
        /// </summary>
        /// <param name="wizard">Migration wizard instance</param>
        internal RestoreOptionsPage(DatabaseContext wizard)
        {
            this.wizard = wizard;

            this.InitializeComponent();

            this.LocalizeTexts();
            StyleManager.ApplyEditorStyles(txtPostTransferScript);
            StyleManager.ApplyEditorStyles(txtPreTransferScript);
            // LocalizeTexts puts a resource string into the status label; it is blanked again so
            // nothing shows before progress starts.
            lblStatus.Text = String.Empty;
        }
        
        /// <summary>
        /// return boolean value which represent drop existing tables in the target database.
        /// </summary>
        public bool ShouldDropExistingTables()
        {
            return chkDropExistingTables.Checked;
        }

        /// <summary>
        /// return boolean value which represent Abort operation - if an error occurs.
        /// </summary>
        public bool ShouldAbortOnError()
        {
            return chkAbortOnError.Checked;
        }

        /// <summary>
        /// return PreScript Value
        /// </summary>
        public string GetPreTransferScript()
        {
            return txtPreTransferScript.Text;
        }
        
        /// <summary>
        /// Return PostScript Value
        /// </summary>
        public string GetPostTransferScript()
        {
            return txtPostTransferScript.Text;
        }

        /// <summary>
        /// Set Progress of Restore on port of object Filtering and Copying phase of Restore
        /// </summary>
        public void InitializeProgress()
        {
            progressBar.Minimum = 0;
            // One step per table, so ReportProgress values are expected to lie in 0..table count;
            // a larger value makes ProgressBar.Value throw.
            progressBar.Maximum = wizard.GetTables().Count;
        }

        /// <summary>
        /// Changing the Progress value and messages of Restore object
        /// </summary>
        public void ReportProgress(int updationvalue, string message)
        {
            // Copied into locals that the delegate captures for the marshalled call.
            int progressValue = updationvalue;
            string statusText = message;

            // Restore may report from a worker thread; controls must be touched on the UI thread,
            // so the call is marshalled with a blocking Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.UpdateProgress(progressValue, statusText);
                });
            }
            else
            {
                this.UpdateProgress(progressValue, statusText);
            }
        }

        /// <summary>
        /// Changing the Progress value and messages of Restore object
        /// </summary>
        private void UpdateProgress(int updationvalue, string m)
        {
            // A negative value means finished: the bar is filled and the message is shown as-is,
            // not through the Processing format.
            if (updationvalue < 0)
            {
                progressBar.Value = progressBar.Maximum;
                lblStatus.Text = m;
            }
            else
            {
                progressBar.Value = updationvalue;
                lblStatus.Text = string.Format(Strings.Processing, m);
            }
        }

        /// <summary>
        /// Settings the text
        /// </summary>
        private void LocalizeTexts()
        {
            grpRestoreOptions.Text = Strings.RestoreOptions;
            lblPostTransferScript.Text = Strings.PostTransferScript;
            lblPreTransferScript.Text = Strings.PreTransferScript;
            chkAbortOnError.Text = Strings.AbortOperationIfAnErrorOccurs;
            chkDropExistingTables.Text = Strings.DropExistingTablesInTheTargetDatabase;
            lblStatus.Text = Strings.Lblstatus;
        }
    }
}
