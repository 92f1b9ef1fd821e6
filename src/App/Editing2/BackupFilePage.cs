using App.Connections;
using App.Core;
using Resources2;
using System.Windows.Forms;
using WinSQL.Properties;

namespace App.Editing2
{
    using System;

    /// <summary>
    /// This UserControl is to show Offline Backup Datafile selector.
    /// This provide selection for *.bkp extended files only.
    /// 
    /// This class does not derive from base. The main idea is to make this independent of the style user control
    /// </summary>
    public partial class BackupFilePage : UserControl
    {
        /// <summary>
        /// Declaring Wizard
        /// </summary>
        private readonly DatabaseContext wizard;

        /// <summary>
        /// Initializes an OfflineRestoreWizard
        /// </summary>
        public BackupFilePage()
        {
            // Designer-only constructor: wizard stays null and browsing is not wired up.
            this.InitializeComponent();
            this.LocalizeTexts();
        }

        /// <summary>
        /// Initializes an new instance of offline Restore wizard with the specified wizard.
        /// </summary>
        /// <param name="wizard">Migration wizard instance</param>
        internal BackupFilePage(DatabaseContext wizard)
        {
            this.InitializeComponent();
            this.LocalizeTexts();
            // ClearDetails runs after LocalizeTexts to blank the placeholder texts it sets.
            this.wizard = wizard;
            this.ClearDetails();
            txtFileName.ReadOnly = true;
        }

        /// <summary>
        /// Make connections to the control events
        /// </summary>
        internal void ClearDetails()
        {
            lblCreatedOnValue.Text = String.Empty;
            lblNumberOfObjectsValue.Text = String.Empty;
            lblSourceRdbmsValue.Text = String.Empty;
            lblTargetRdbmsValue.Text = String.Empty;
            lblWarning.Text = String.Empty;
            txtFileName.Text = String.Empty;
            
            // The Click handler is attached here, so each further call to ClearDetails adds
            // another handler and one click opens the dialog once per call.
            btnBrowse.Click += OnBrowseClick;
        }

        /// <summary>
        /// Return Filename selected from the text box
        /// </summary>
        /// <returns>String format of the file name obtained</returns>
        public string GetFilePath()
        {
            return txtFileName.Text;
        }

        /// <summary>
        /// When clicked on file option, it will allow you to open the file selection dialog box where you can either select empty or existing file.
        /// </summary>
        private void OnBrowseClick(object sender, EventArgs args)
        {
            var fileName = FileHelper.ShowOpenFileDialog(LazyStringTable.FilterOfflineBackups(), FileHelper.GetDefaultFolder(), true, null, null);
            
            // A cancelled dialog returns null or empty; the current file and details are left
            // untouched.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            this.LoadBackupFile(fileName);
        }

        /// <summary>
        /// It takes file name as input parameter and make a object for BackupRestoreInfo which can be further used in the same project property class
        /// </summary>
        /// <param name="fileName"> containes the filename with its path as string format </param>
        public void LoadBackupFile(string fileName)
        {
            // The path is shown even when the file does not exist; then the details are not
            // refreshed and no message is shown.
            txtFileName.Text = fileName;

            if (System.IO.File.Exists(fileName))
            {
                BackupRestoreInfo bri = wizard.ReadBackupInfo(fileName);
                // A null result means the file could not be read as a backup; an error is shown
                // and OnBackupLoaded is not called.
                if (bri != null) // file backup restore info
                {
                    lblCreatedOnValue.Text = bri.GetCreatedOn();
                    lblNumberOfObjectsValue.Text = bri.GetObjectCount().ToString();
                    lblSourceRdbmsValue.Text = bri.GetSourceRdbms();
                    lblTargetRdbmsValue.Text = bri.GetTargetRdbms();
                    // The warning is set on a mismatch and cleared otherwise. Names differing
                    // only in case count as the same RDBMS.
                    if (!bri.GetTargetRdbms().Equals(bri.GetSourceRdbms(), StringComparison.OrdinalIgnoreCase))
                    {
                        lblWarning.Text = Strings.ImportantSinceTheSourceAndTargetDatabasesAreOfDiff;
                    }
                    else
                    {
                        lblWarning.Text = String.Empty;
                    }

                    // Called only after the details labels are filled, and only for a readable
                    // backup.
                    wizard.OnBackupLoaded();
                }
                else // init failed
                {
                    Logger.ShowError(Strings.UnableToReadBackupFileCannotContinue);         
                }
            }
        }

        /// <summary>
        /// Settings the text for user control.
        /// </summary>
        private void LocalizeTexts()
        {
            lblTitle.Text = Strings.OfflineDatabaseRestore;
            lblDescription.Text = Strings.ThisWizardAllowYouToRestoreAnOfflineBackupThatWasC;
            lblSelectFile.Text = Strings.SelectABackupFileAndClickNext;
            txtFileName.Text = Strings.Txtfilename;
            btnBrowse.Text = Strings.Browse;
            grpFileDetails.Text = Strings.FileDetails;
            lblWarning.Text = Strings.Label10;
            lblTargetRdbmsValue.Text = Strings.Label11;
            lblSourceRdbmsValue.Text = Strings.Label5;
            lblNumberOfObjectsValue.Text = Strings.Label12;
            lblCreatedOnValue.Text = Strings.Label7;
            lblTargetRdbms.Text = Strings.TargetRdbms;
            lblSourceRdbms.Text = Strings.SourceRdbms;
            lblNumberOfObjects.Text = Strings.NumberOfObjects;
            lblBackupCreatedOn.Text = Strings.BackupCreatedOn;
        }
    }
}
