/*
 * Shows debug text in one shared tool window, and only when a flag file exists in the app data
 * folder. Instance creates the window lazily on first use. Log and LogDebugInfo do nothing when
 * that flag is off. Otherwise they show the window owned by the main form and move the work onto
 * the UI thread with Invoke. AppendLog then adds lines to the text box, and ShowDebugInfo replaces
 * its contents. Closing by the user only hides the window, so the same instance stays usable.
 */
namespace App.DataBagWizard {
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using App.Core;
    using Dialogs;
    using Resources2;
    using WinSQL.Properties;

    public class DebugWindow : Form {
        /// <summary>
        /// Read once in the constructor, so creating or deleting the flag file later does not
        /// change an existing instance.
        /// </summary>
        private readonly bool debugEnabled;
        private static DebugWindow instance;
        private TextBox outputBox;
        private System.ComponentModel.IContainer components = null;

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Class Constructor
        //// </summary>
        ////-----------------------------------------------------------------------------
        public DebugWindow() {
            InitializeComponent();
            // Runs after InitializeComponent, so the localized title replaces the one set by the
            // designer code.
            LocalizeForm();

            // determine if debugging is enabled
            debugEnabled = File.Exists(Path.Combine(FileHelper.GetAppDataFolder(), LazyStringTable.DebugFlagFileName()));
        }

        public static DebugWindow Instance() {
            // The first call builds the window and stores it, and every later call returns that
            // same object.
            return instance ?? (instance = new DebugWindow());
        }

        public bool IsEnabled() {
            return debugEnabled;
        }

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Show the SQL debug output
        //// </summary>
        ////-----------------------------------------------------------------------------
        public void Log(string text, int level) {
            // With debugging off the window is never shown and nothing is written.
            if (!debugEnabled) return;

            if (!Visible) Show(global::Dialogs.MainForm.GetInstance());
            // Invoke blocks the calling thread until AppendLog has finished on the UI thread, so
            // lines keep the order in which they were logged.
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(() => this.AppendLog(text, level)));
            else AppendLog(text, level);
        }

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Show the Worker Thread debug output
        //// </summary>
        ////-----------------------------------------------------------------------------
        public void LogDebugInfo(DebugInfo info) {
            if (!debugEnabled) return;

            if (!Visible) Show(global::Dialogs.MainForm.GetInstance());
            // Marshals in the same way as Log, blocking the caller until the text box is
            // rewritten.
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(() => this.ShowDebugInfo(info)));
            else ShowDebugInfo(info);
        }

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Hides the shared window when the user closes it, so the next output shows it
        //// again instead of meeting a disposed form
        //// </summary>
        ////-----------------------------------------------------------------------------
        protected override void OnFormClosing(FormClosingEventArgs e) {
            // Only UserClosing is cancelled, and other reasons such as application exit still
            // close the form; the base call comes afterwards so that Closing handlers see Cancel
            // already set.
            if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); }
            base.OnFormClosing(e);
        }

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Implementation for action receiver
        //// </summary>
        ////-----------------------------------------------------------------------------
        private void AppendLog(string text, int level) {
            // Level 1 appends with the query prefix and level 2 with the result prefix; any other
            // value, for example 0, clears the box and ignores text.
            if (level == 1) outputBox.AppendText(LazyStringTable.DebugQueryPrefix() + text + Logger.NewLine);
            else if (level == 2) outputBox.AppendText(LazyStringTable.DebugResultPrefix() + text + Logger.NewLine);
            else outputBox.Text = LazyStringTable.Empty();
        }

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Implementation for action receiver
        //// </summary>
        ////-----------------------------------------------------------------------------
        private void ShowDebugInfo(DebugInfo info) {
            // The result replaces the box contents, so only the most recent DebugInfo is visible.
            var builder = new StringBuilder();
            builder.Append(LazyStringTable.DebugIdLabel()).Append(info.Id).Append(Logger.NewLine);
            // A null Name or Message is written as the table's empty value; Id, State and Started
            // are appended in their string form.
            builder.Append(LazyStringTable.DebugNameLabel()).Append(info.Name ?? LazyStringTable.Empty()).Append(Logger.NewLine);
            builder.Append(LazyStringTable.DebugStateLabel()).Append(info.State).Append(Logger.NewLine);
            builder.Append(LazyStringTable.DebugStartedLabel()).Append(info.Started).Append(Logger.NewLine);
            builder.Append(LazyStringTable.DebugMessageLabel()).Append(info.Message ?? LazyStringTable.Empty()).Append(Logger.NewLine);
            outputBox.Text = builder.ToString();
        }

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Localizes the GUI
        //// </summary>
        ////-----------------------------------------------------------------------------
        private void LocalizeForm() {
            // Title comes from the Strings resources rather than from LazyStringTable.
            this.Text = Strings.DebuggingWindow;
        }

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Dispose out components
        //// </summary>
        ////-----------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {
            // The shown InitializeComponent never assigns components, so here only the base
            // disposal does any work.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ////-----------------------------------------------------------------------------
        //// <summary>
        //// Initialize all gui controls
        //// </summary>
        ////-----------------------------------------------------------------------------
        private void InitializeComponent() {
            outputBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            outputBox.Dock = System.Windows.Forms.DockStyle.Fill;
            outputBox.Font = new System.Drawing.Font(LazyStringTable.DebugFontName(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            outputBox.Location = new System.Drawing.Point(0, 0);
            outputBox.Multiline = true;
            outputBox.Name = LazyStringTable.DebugTextBoxName();
            outputBox.Size = new System.Drawing.Size(307, 233);
            outputBox.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 233);
            this.Controls.Add(outputBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = LazyStringTable.DebugFormName();
            this.Text = LazyStringTable.DebugFormText();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
