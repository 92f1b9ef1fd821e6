/*
 * Modal dialog that gathers a user name, database name and server address, tests a connection with
 * them and, when the test passes, hands them to AppSettings. ShowRegistration loads the current
 * state, clears registered, shows the form and returns that flag. The apply button's text works as
 * a mode switch: with modifyText a click only unlocks the fields, and with applyText it starts
 * verifyTimer. The timer's Tick handler runs the check and then either saves the values and hides
 * the form or passes on the message it built. Focus handlers copy each field's hint into the
 * status bar.
 */
using Resources2;
using App.Core;
using Controls;
using App.History;
using Dialogs;
using System;
using System.Windows.Forms;
using WinSQL.Properties;
namespace App.DataBagWizard
{
    /// <summary>
    /// Registration dialog.
    /// </summary>
    public class RegistrationForm : Form
    {
        /// <summary>
        /// Only a successful check in OnVerifyTimerTick sets this to true, and ShowRegistration
        /// returns it after the dialog ends.
        /// </summary>
        private bool registered;
        private ToolTip toolTip;
        /// <summary>
        /// OnApplyClick compares these two strings with applyButton.Text to tell the modes apart.
        /// LoadSettings overwrites the text from the designer and from ApplyResources with one of
        /// them before the form is shown.
        /// </summary>
        private readonly string applyText = Strings.ButtonApply;
        private readonly string modifyText = Strings.Modify;
        /// <summary>
        /// The hints are built once per instance. The user name and server hints are trimmed, the
        /// database hint is not, and SetToolTips and OnFieldFocus reuse these same strings.
        /// </summary>
        private readonly string databaseNameHint = FileHelper.c(LazyStringTable.ahd());
        private readonly string userNameHint = FileHelper.c(LazyStringTable.ahE()).Trim();
        private readonly string serverAddressHint = FileHelper.c(LazyStringTable.ahe()).Trim();
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationForm"/> class.
        /// </summary>
        public RegistrationForm()
        {
            InitializeComponent();
            ApplyResources();
            SetupButtons();
        }

        /// <summary>
        /// Sets the button images and handlers.
        /// </summary>
        private void SetupButtons()
        {
            closeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CloseIcon);
            applyButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awF);
            applyButton.Click += OnApplyClick;
            CancelButton = closeButton;
        }

        /// <summary>
        /// Handles the Click event of the apply button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnApplyClick(object sender, EventArgs e)
        {
            // In modify mode LoadSettings has locked the fields because the stored connection
            // works. This click unlocks them and switches the button to apply mode without running
            // any check.
            if (applyButton.Text == modifyText)
            {
                userNameTextBox.Enabled = true;
                databaseNameTextBox.Enabled = true;
                serverAddressTextBox.Enabled = true;
                applyButton.Text = applyText;
            }
            else
            {
                // The check waits for the next verifyTimer tick, 500 ms later according to
                // InitializeComponent. This call is paired with Logger.A(false) at the start of
                // that tick.
                Logger.A(true);
                verifyTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="owner">The owner window.</param>
        /// <returns>Boolean.</returns>
        public bool ShowRegistration(IWin32Window owner)
        {
            LoadSettings();
            SetToolTips();
            // The flag is cleared before ShowDialog so that a result from an earlier showing of
            // the same instance is not returned.
            registered = false;
            ShowDialog(owner);
            return registered;
        }

        /// <summary>
        /// Sets the tool tips.
        /// </summary>
        private void SetToolTips()
        {
            toolTip = new ToolTip(components);
            toolTip.SetToolTip(databaseNameTextBox, databaseNameHint);
            toolTip.SetToolTip(userNameTextBox, userNameHint);
            toolTip.SetToolTip(serverAddressTextBox, serverAddressHint);
            toolTip.SetToolTip(closeButton, LazyStringTable.ahF());
        }

        /// <summary>
        /// Loads the stored values into the form.
        /// </summary>
        private void LoadSettings()
        {
            // The CanConnect result of AppSettings.A().e() sets the starting mode. When it is
            // true, the three fields are locked, filled from that object and the button shows
            // modifyText. When it is false, the fields stay editable with their current text and
            // the button shows applyText.
            bool canConnect = AppSettings.A().e().CanConnect();
            userNameTextBox.Enabled = !canConnect;
            databaseNameTextBox.Enabled = !canConnect;
            serverAddressTextBox.Enabled = !canConnect;
            userNameTextBox.GotFocus += OnFieldFocus;
            databaseNameTextBox.GotFocus += OnFieldFocus;
            serverAddressTextBox.GotFocus += OnFieldFocus;
            closeButton.GotFocus += OnFieldFocus;
            applyButton.GotFocus += OnFieldFocus;
            databaseNameLabel.Text = FileHelper.c(LazyStringTable.ahf());
            userNameLabel.Text = FileHelper.c(LazyStringTable.ahG());
            serverAddressLabel.Text = FileHelper.c(LazyStringTable.ahg());
            statusLabel.Text = LazyStringTable.E();
            titleLabel.Text = FileHelper.c(LazyStringTable.ahH());
            descriptionLabel.Text = FileHelper.c(LazyStringTable.ahh());
            if (canConnect)
            {
                userNameTextBox.Text = AppSettings.A().e().UserName;
                databaseNameTextBox.Text = AppSettings.A().e().DatabaseName;
                serverAddressTextBox.Text = AppSettings.A().e().ServerAddress;
            }
            applyButton.Text = canConnect ? modifyText : applyText;
            Text = FileHelper.c(LazyStringTable.ahI()) + FileHelper.B();
        }

        /// <summary>
        /// Shows the hint of the focused control in the status bar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFieldFocus(object sender, EventArgs e)
        {
            if (sender == userNameTextBox)
            {
                statusLabel.Text = userNameHint;
                return;
            }

            if (sender == databaseNameTextBox)
            {
                statusLabel.Text = databaseNameHint;
                return;
            }

            if (sender == serverAddressTextBox)
            {
                statusLabel.Text = serverAddressHint;
                return;
            }

            // Only the three text boxes have hints. Any other sender, here closeButton or
            // applyButton, resets the label to the text LoadSettings starts with.
            statusLabel.Text = LazyStringTable.E();
        }

        /// <summary>
        /// Handles the Tick event of the verify timer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnVerifyTimerTick(object sender, EventArgs e)
        {
            // The timer is disabled first so the check runs once per apply click instead of
            // repeating every 500 ms.
            verifyTimer.Enabled = false;
            Logger.A(false);
            // User name and server address are trimmed before they are checked and saved. The
            // database name is used exactly as typed.
            ConnectionInfo info = new ConnectionInfo{UserName = userNameTextBox.Text.Trim(), DatabaseName = databaseNameTextBox.Text, ServerAddress = serverAddressTextBox.Text.Trim()};
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            message.Append(LazyStringTable.ahi());
            message.Append(Environment.NewLine);
            message.Append(Environment.NewLine);
            message.Append(LazyStringTable.ahJ());
            message.Append(Environment.NewLine);
            message.Append(LazyStringTable.ahj());
            if (info.CanConnect())
            {
                string text = LazyStringTable.ahK() + info.GetServerVersionText() + FileHelper.c(LazyStringTable.ahk());
                Logger.A(MainForm.GetInstance(), text, LazyStringTable.aI());
                // On success the AppSettings calls run first, including handing over database,
                // user and server in that order. Only then is registered set and the form hidden,
                // which lets ShowDialog in ShowRegistration return true.
                AppSettings.A().A(true);
                AppSettings.A().a(true);
                AppSettings.A().A(info.DatabaseName, info.UserName, info.ServerAddress);
                AppSettings.A().d();
                registered = true;
                Hide();
            }
            else
            {
                // The message assembled above is used only here, when the check fails.
                Logger.a(FileHelper.c(message.ToString()));
            }
        }



        #region Designer
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        /// <summary>
        /// The timer is created with components, so Dispose releases it together with the ToolTip
        /// that SetToolTips also adds to components.
        /// </summary>
        private System.Windows.Forms.Timer verifyTimer;
        private BorderedPanel buttonPanel;
        private TransparentImageButton applyButton;
        private TransparentImageButton closeButton;
        private BorderedPanel mainPanel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox serverAddressTextBox;
        private System.Windows.Forms.Label serverAddressLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.TextBox databaseNameTextBox;
        private System.Windows.Forms.Label databaseNameLabel;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This runs in the constructor. The status label text and button text set here are
        /// replaced by LoadSettings each time ShowRegistration runs.
        /// </summary>
        private void ApplyResources()
        {
            statusStrip.Text = Strings.Statusstrip;
            statusLabel.Text = Strings.Toolstripstatuslabel;
            descriptionLabel.Text = LazyStringTable.E();
            titleLabel.Text = Strings.WinsqlRWindow;
            serverAddressLabel.Text = Strings.XxxxxDdxxx;
            userNameLabel.Text = LazyStringTable.E();
            databaseNameLabel.Text = LazyStringTable.E();
            applyButton.Text = Strings.Apply;
            closeButton.Text = Strings.Close;
            Text = Strings.RegisterWinsql;
        }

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
            components = new System.ComponentModel.Container();
            statusStrip = new System.Windows.Forms.StatusStrip();
            statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            verifyTimer = new System.Windows.Forms.Timer(components);
            mainPanel = new BorderedPanel();
            descriptionLabel = new System.Windows.Forms.Label();
            titleLabel = new System.Windows.Forms.Label();
            serverAddressTextBox = new System.Windows.Forms.TextBox();
            serverAddressLabel = new System.Windows.Forms.Label();
            userNameTextBox = new System.Windows.Forms.TextBox();
            userNameLabel = new System.Windows.Forms.Label();
            databaseNameTextBox = new System.Windows.Forms.TextBox();
            databaseNameLabel = new System.Windows.Forms.Label();
            buttonPanel = new BorderedPanel();
            applyButton = new TransparentImageButton();
            closeButton = new TransparentImageButton();
            statusStrip.SuspendLayout();
            mainPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{statusLabel});
            statusStrip.Location = new System.Drawing.Point(0, 245);
            statusStrip.Name = LazyStringTable.ahL();
            statusStrip.Size = new System.Drawing.Size(386, 22);
            statusStrip.TabIndex = 0;
            statusStrip.Text = LazyStringTable.aEB();
            statusLabel.AutoSize = false;
            statusLabel.Name = LazyStringTable.ZH();
            statusLabel.Size = new System.Drawing.Size(350, 17);
            statusLabel.Text = LazyStringTable.aEj();
            statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            verifyTimer.Interval = 500;
            verifyTimer.Tick += OnVerifyTimerTick;
            mainPanel.Controls.Add(descriptionLabel);
            mainPanel.Controls.Add(titleLabel);
            mainPanel.Controls.Add(serverAddressTextBox);
            mainPanel.Controls.Add(serverAddressLabel);
            mainPanel.Controls.Add(userNameTextBox);
            mainPanel.Controls.Add(userNameLabel);
            mainPanel.Controls.Add(databaseNameTextBox);
            mainPanel.Controls.Add(databaseNameLabel);
            mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = LazyStringTable.ahl();
            mainPanel.Size = new System.Drawing.Size(386, 190);
            mainPanel.TabIndex = 2;
            descriptionLabel.Location = new System.Drawing.Point(27, 39);
            descriptionLabel.Name = LazyStringTable.ahM();
            descriptionLabel.Size = new System.Drawing.Size(330, 36);
            descriptionLabel.TabIndex = 7;
            descriptionLabel.Text = LazyStringTable.ahm();
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            titleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            titleLabel.Location = new System.Drawing.Point(26, 13);
            titleLabel.Name = LazyStringTable.aGQ();
            titleLabel.Size = new System.Drawing.Size(180, 22);
            titleLabel.TabIndex = 6;
            titleLabel.Text = LazyStringTable.ahN();
            serverAddressTextBox.Location = new System.Drawing.Point(99, 139);
            serverAddressTextBox.Name = LazyStringTable.ahn();
            serverAddressTextBox.Size = new System.Drawing.Size(261, 20);
            serverAddressTextBox.TabIndex = 2;
            serverAddressLabel.Location = new System.Drawing.Point(17, 142);
            serverAddressLabel.Name = LazyStringTable.ahO();
            serverAddressLabel.Size = new System.Drawing.Size(76, 13);
            serverAddressLabel.TabIndex = 4;
            serverAddressLabel.Text = LazyStringTable.aho();
            serverAddressLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            userNameTextBox.Location = new System.Drawing.Point(99, 113);
            userNameTextBox.Name = LazyStringTable.ahP();
            userNameTextBox.Size = new System.Drawing.Size(261, 20);
            userNameTextBox.TabIndex = 1;
            userNameLabel.Location = new System.Drawing.Point(8, 116);
            userNameLabel.Name = LazyStringTable.ahp();
            userNameLabel.Size = new System.Drawing.Size(85, 13);
            userNameLabel.TabIndex = 2;
            userNameLabel.Text = LazyStringTable.ahQ();
            userNameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            databaseNameTextBox.Location = new System.Drawing.Point(99, 87);
            databaseNameTextBox.Name = LazyStringTable.ahq();
            databaseNameTextBox.Size = new System.Drawing.Size(261, 20);
            databaseNameTextBox.TabIndex = 0;
            databaseNameLabel.Location = new System.Drawing.Point(30, 90);
            databaseNameLabel.Name = LazyStringTable.ahR();
            databaseNameLabel.Size = new System.Drawing.Size(63, 13);
            databaseNameLabel.TabIndex = 0;
            databaseNameLabel.Text = LazyStringTable.ahr();
            databaseNameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            buttonPanel.Controls.Add(applyButton);
            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 190);
            buttonPanel.Name = LazyStringTable.ado();
            buttonPanel.Size = new System.Drawing.Size(386, 55);
            buttonPanel.TabIndex = 1;
            applyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            applyButton.Location = new System.Drawing.Point(265, 12);
            applyButton.Name = LazyStringTable.ahS();
            applyButton.Size = new System.Drawing.Size(95, 28);
            applyButton.TabIndex = 3;
            applyButton.Text = LazyStringTable.ahs();
            applyButton.TransparentColor = System.Drawing.Color.White;
            applyButton.UseVisualStyleBackColor = true;
            closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            closeButton.Location = new System.Drawing.Point(23, 12);
            closeButton.Name = LazyStringTable.zd();
            closeButton.Size = new System.Drawing.Size(95, 28);
            closeButton.TabIndex = 4;
            closeButton.Text = LazyStringTable.ZG();
            closeButton.TransparentColor = System.Drawing.Color.White;
            closeButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(386, 267);
            Controls.Add(mainPanel);
            Controls.Add(buttonPanel);
            Controls.Add(statusStrip);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = LazyStringTable.GetCachedString1045();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = LazyStringTable.ahT();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
