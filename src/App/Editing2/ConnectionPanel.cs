/*
 * Lets the user connect two databases, one per side, and choose a schema for each, storing the
 * results in a shared DiffSessionBase. LoadSettings must run first. It supplies the session that
 * every connect, disconnect and status update reads and writes, and it fills the text boxes and
 * combos from stored values. Each connect button works as a toggle: its current text decides
 * whether a click opens ConnectionDialog2 or clears that side. SaveSettings later copies the
 * display names and schema choices back into the same session properties that LoadSettings read
 * them from.
 */
using App.Connections;
using App.Core;
using App.DataBagWizard;
using Dialogs2;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Logic;
using WinSQL.Properties;
using static Resources2.LazyStringTable;

namespace App.Editing2
{
    /// <summary>
    /// Provides user interface to connect to the two databases and pick their schemas.
    /// </summary>
    public class ConnectionPanel : UserControl
    {
        #region Private Members

        /// <summary>
        /// Set only by LoadSettings. Connect, Disconnect and UpdateStatus all dereference it, so
        /// none of them may run before it is assigned.
        /// </summary>
        private DiffSessionBase session;
        /// <summary>
        /// These connect texts double as state: OnConnectButtonClick compares a button's text
        /// against them to decide between connecting and disconnecting.
        /// </summary>
        private readonly string connectFirstText = Strings.ConnectToFirstDb;
        private readonly string connectSecondText = Strings.ConnectToSecondDb;
        /// <summary>
        /// Both sides use the same disconnect text. Any button text other than the two connect
        /// texts sends a click to Disconnect.
        /// </summary>
        private readonly string disconnectFirstText = Strings.ButtonDisconnect;
        private readonly string disconnectSecondText = Strings.ButtonDisconnect;
        /// <summary>
        /// When true, Connect does not read the dialog's database snapshot. The value is also
        /// passed to each ConnectionDialog2. The constructor defaults it to true.
        /// </summary>
        private readonly bool schedulerMode;
        /// <summary>
        /// Filled by Connect only when schedulerMode is false. Disconnect does not reset these, so
        /// they keep the last captured value.
        /// </summary>
        public Database3 FirstSnapshot;
        public Database3 SecondSnapshot;
        
        #endregion

        #region init

        /// <summary>
        /// The ctor.
        /// </summary>
        public ConnectionPanel(bool schedulerMode = true)
        {
            InitializeComponent();

            // ApplyUiStrings sets the connect buttons to Strings.Button. InitializeControls runs
            // after it, so the buttons end up holding connectFirstText and connectSecondText,
            // which OnConnectButtonClick needs to recognise a connect click.
            ApplyUiStrings();

            InitializeControls();
            // Assigned after InitializeControls, which does not read it. Connect reads it on each
            // click.
            this.schedulerMode = schedulerMode;
        }

        /// <summary>
        /// Initializes the form.
        /// </summary>
        private void InitializeControls()
        {
            // Buttons:
            connect1Button.Image = Resources.notconnected;
            connect2Button.Image = Resources.notconnected;
            connect1Button.TextImageRelation = TextImageRelation.ImageAboveText;
            connect2Button.TextImageRelation = TextImageRelation.ImageAboveText;
            connect1Button.Text = connectFirstText;
            connect2Button.Text = connectSecondText;
            connect1Button.TextAlign = ContentAlignment.BottomCenter;
            connect2Button.TextAlign = ContentAlignment.BottomCenter;
            // Both buttons share one handler, which tells them apart by reference.
            connect1Button.Click += OnConnectButtonClick;
            connect2Button.Click += OnConnectButtonClick;

            //
            // Combo boxes:
            //
            schema1Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList prevents free typing, so SelectedIndex is either a listed item's index
            // or -1, which is what SaveSettings checks.
            schema2Combo.DropDownStyle = ComboBoxStyle.DropDownList;

            // db names:
            displayName1TextBox.Text = Strings.Database;
            displayName2TextBox.Text = Strings.Database2;
        }

        /// <summary>
        /// Handles the connection to a single database and populates all necessary
        /// fields if succeeded.
        /// </summary>
        /// <param name="button">
        /// The button in charge, so to assign the schema combo box and the label's text
        /// accordingly.
        /// </param>
        private void Connect(Button button)
        {
            // figure out which database
            ComboBox schemaCombo = (button == connect1Button) ? schema1Combo : schema2Combo;
            // Any button other than connect1Button is treated as the second side, both here and in
            // the branches below.
            ConnectionDialog2 dialog = new ConnectionDialog2(this.schedulerMode);

            // ask the user for the connection
            ConnParamHolder connection = dialog.ShowFor(this, true);

            // A null result leaves the session and the combo unchanged; only the status labels are
            // refreshed.
            if (connection != null)
            {
                //
                // Populate the fields:
                //
                if (button == connect1Button)
                {
                    session.SourceConnection = connection;
                    button.Text = disconnectFirstText;

                    if (!this.schedulerMode)
                    {
                        this.FirstSnapshot = dialog.GetDatabase();
                    }
                }
                else
                {
                    session.TargetConnection = connection;
                    button.Text = disconnectSecondText;

                    if (!this.schedulerMode)
                    {
                        this.SecondSnapshot = dialog.GetDatabase();
                    }
                }

                //
                // Add items to the combo box:
                //
                schemaCombo.Items.Clear();

                // add the default value:
                schemaCombo.Items.Add(aPB());

                // iterate over the schema list in the database, and assign it:
                if(dialog.GetSchemas() != null && dialog.GetSchemas().Count > 0)
                {
                    // The combo ends up holding the default entry at index 0 followed by the
                    // dialog's schemas. For example, schemas dbo and sales give the items default,
                    // dbo, sales; picking sales (index 2) is what SaveSettings stores, while index
                    // 0 stores the value of E().
                    foreach (String schema in dialog.GetSchemas())
                        schemaCombo.Items.Add(schema);
                }

                // A fresh connection starts on the default entry, so saving without making a
                // choice keeps the default.
                schemaCombo.SelectedIndex = 0;
            }
            
            // Runs whether or not the dialog returned a connection, so the labels match the
            // session either way.
            UpdateStatus();
            Logger.A(false);
        }

        /// <summary>
        /// Disconnect from a database
        /// </summary>
        /// <param name="button">
        /// The button relating to the database which wants to disconnect.
        /// </param>
        private void Disconnect(Button button)
        {
            // UpdateStatus reads the nulled connection to show the disconnected text. The snapshot
            // fields are left untouched.
            if (button == connect1Button)
            {
                // Clearing the combo leaves SelectedIndex at -1, which SaveSettings saves as the
                // default value.
                session.SourceConnection = null;
                schema1Combo.Items.Clear();
                button.Text = connectFirstText;
            }
            else
            {
                session.TargetConnection = null;
                schema2Combo.Items.Clear();
                button.Text = connectSecondText;
            }

            UpdateStatus();
        }

        /// <summary>
        /// Handles the connection/disconnection processes on single databases.
        /// </summary>
        private void OnConnectButtonClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
                return;

            // The button's own text is the connection state: a connect text means this side is
            // currently disconnected.
            if (button.Text.Equals(connectFirstText) || button.Text.Equals(connectSecondText))
                Connect(button);
            else
                Disconnect(button);
        }

        /// <summary>
        /// Updates the status
        /// </summary>
        private void UpdateStatus()
        {
            // Each label reflects only whether the matching session connection is null: aPC() is
            // shown for null and aPb() otherwise.
            status1ValueLabel.Text = session.SourceConnection == null ? aPC() : aPb();
            status2ValueLabel.Text = session.TargetConnection == null ? aPC() : aPb();
        }

        #endregion

        #region Populate Functions

        /// <summary>
        /// Sets the connection params into the fields
        /// </summary>
        internal void LoadSettings(DiffSessionBase settings)
        {
            // Kept by reference, so SaveSettings later writes into this same object.
            this.session = settings;

            // A null or empty stored name leaves the text set by InitializeControls in place.
            if (!String.IsNullOrEmpty(session.TargetOwner))
                displayName1TextBox.Text = session.TargetOwner;
            if (!String.IsNullOrEmpty(session.TargetSchema))
                displayName2TextBox.Text = session.TargetSchema;

            // The stored schema is added only when the combo is empty, so a list from a live
            // connection is not replaced. It follows the default entry at index 0, so
            // SaveSettings keeps its name.
            if (schema1Combo.Items.Count == 0 && !String.IsNullOrEmpty(session.TargetFilter))
            {
                schema1Combo.Items.Add(aPB());
                schema1Combo.Items.Add(session.TargetFilter);
                // Selecting index 1 picks the stored name over the default, so saving without
                // changes writes the same name back.
                schema1Combo.SelectedIndex = 1;
            }

            if (schema2Combo.Items.Count == 0 && !String.IsNullOrEmpty(session.TargetPath))
            {
                schema2Combo.Items.Add(aPB());
                schema2Combo.Items.Add(session.TargetPath);
                schema2Combo.SelectedIndex = 1;
            }

            // The incoming session may already hold connections, so the labels are refreshed here.
            UpdateStatus();
        }

        /// <summary>
        /// Reads the connection params from the fields
        /// </summary>
        internal void SaveSettings()
        {
            // Requires LoadSettings first. Each field goes back to the property it was loaded
            // from; for example, schema2Combo is written back to TargetPath.
            session.TargetOwner = displayName1TextBox.Text;
            session.TargetSchema = displayName2TextBox.Text;
            // Index 0 (the default entry) or no selection saves E() instead of the item text.
            session.TargetFilter = schema1Combo.SelectedIndex <= 0 ? E() : schema1Combo.SelectedItem.ToString();
            session.TargetPath = schema2Combo.SelectedIndex <= 0 ? E() : schema2Combo.SelectedItem.ToString();
        }

        #endregion

        #region storing UI strings

        /// <summary>
        /// Called before InitializeControls, which then overwrites the texts set here for the two
        /// connect buttons.
        /// </summary>
        void ApplyUiStrings()
        {
            mainGroupBox.Text = Strings.SelectDatabaseConnections;

            database1GroupBox.Text = Strings.FirstDatabase;
            database2GroupBox.Text = Strings.SecondDatabase;

            displayName1Label.Text = Strings.FriendlyName;
            status1Label.Text = Strings.Status;
            // Placeholder text that lasts until UpdateStatus runs from LoadSettings or from a
            // click.
            status1ValueLabel.Text = Strings.Lblstatus2;
            connect1Button.Text = Strings.Button;
            schema1Label.Text = Strings.SchemaName;
            
            schema2Label.Text = Strings.SchemaName;
            connect2Button.Text = Strings.Button;
            status2ValueLabel.Text = Strings.Lblstatus2;
            status2Label.Text = Strings.Status;
            displayName2Label.Text = Strings.FriendlyName;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips it. Child controls
            // are disposed by base.Dispose through the Controls collection.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        private IContainer components = null;
        private GroupBox mainGroupBox;
        private GroupBox database2GroupBox;
        private ComboBox schema2Combo;
        private Label schema2Label;
        private Button connect2Button;
        private Label status2ValueLabel;
        private Label status2Label;
        private TextBox displayName2TextBox;
        private Label displayName2Label;
        private GroupBox database1GroupBox;
        private ComboBox schema1Combo;
        private Label schema1Label;
        private Button connect1Button;
        private Label status1ValueLabel;
        private Label status1Label;
        private TextBox displayName1TextBox;
        private Label displayName1Label;

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainGroupBox = new GroupBox();
            this.database1GroupBox = new GroupBox();
            this.database2GroupBox = new GroupBox();
            this.displayName1Label = new Label();
            this.displayName1TextBox = new TextBox();
            this.status1Label = new Label();
            this.status1ValueLabel = new Label();
            this.connect1Button = new Button();
            this.schema1Label = new Label();
            this.schema1Combo = new ComboBox();
            this.schema2Combo = new ComboBox();
            this.schema2Label = new Label();
            this.connect2Button = new Button();
            this.status2ValueLabel = new Label();
            this.status2Label = new Label();
            this.displayName2TextBox = new TextBox();
            this.displayName2Label = new Label();

            this.mainGroupBox.SuspendLayout();
            this.database1GroupBox.SuspendLayout();
            this.database2GroupBox.SuspendLayout();
            this.SuspendLayout();

            // 
            // groupBox1
            // 
            this.mainGroupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.mainGroupBox.Controls.Add(this.database2GroupBox);
            this.mainGroupBox.Controls.Add(this.database1GroupBox);
            this.mainGroupBox.Location = new System.Drawing.Point(16, 15);
            this.mainGroupBox.Name = aAV();
            this.mainGroupBox.Size = new System.Drawing.Size(444, 261);
            this.mainGroupBox.TabIndex = 5;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = aPc();

            // 
            // groupbox_database1
            // 
            this.database1GroupBox.Controls.Add(this.schema1Combo);
            this.database1GroupBox.Controls.Add(this.schema1Label);
            this.database1GroupBox.Controls.Add(this.connect1Button);
            this.database1GroupBox.Controls.Add(this.status1ValueLabel);
            this.database1GroupBox.Controls.Add(this.status1Label);
            this.database1GroupBox.Controls.Add(this.displayName1TextBox);
            this.database1GroupBox.Controls.Add(this.displayName1Label);
            this.database1GroupBox.Location = new System.Drawing.Point(18, 31);
            this.database1GroupBox.Name = aAf();
            this.database1GroupBox.Size = new System.Drawing.Size(200, 211);
            this.database1GroupBox.TabIndex = 0;
            this.database1GroupBox.TabStop = false;
            this.database1GroupBox.Text = aPD();

            // 
            // groupbox_database2
            // 
            this.database2GroupBox.Controls.Add(this.schema2Combo);
            this.database2GroupBox.Controls.Add(this.schema2Label);
            this.database2GroupBox.Controls.Add(this.connect2Button);
            this.database2GroupBox.Controls.Add(this.status2ValueLabel);
            this.database2GroupBox.Controls.Add(this.status2Label);
            this.database2GroupBox.Controls.Add(this.displayName2TextBox);
            this.database2GroupBox.Controls.Add(this.displayName2Label);
            this.database2GroupBox.Location = new System.Drawing.Point(231, 31);
            this.database2GroupBox.Name = aCU();
            this.database2GroupBox.Size = new System.Drawing.Size(200, 211);
            this.database2GroupBox.TabIndex = 1;
            this.database2GroupBox.TabStop = false;
            this.database2GroupBox.Text = aPd();

            // 
            // displayName_lbl1
            // 
            this.displayName1Label.AutoSize = true;
            this.displayName1Label.Location = new System.Drawing.Point(6, 25);
            this.displayName1Label.Name = aAk();
            this.displayName1Label.Size = new System.Drawing.Size(77, 13);
            this.displayName1Label.TabIndex = 0;
            this.displayName1Label.Text = aPE();

            // 
            // displayName_txt1
            // 
            this.displayName1TextBox.Location = new System.Drawing.Point(9, 42);
            this.displayName1TextBox.Name = aPe();
            this.displayName1TextBox.Size = new System.Drawing.Size(185, 20);
            this.displayName1TextBox.TabIndex = 1;

            this.status1Label.AutoSize = true;
            this.status1Label.Font = new Font(aAt(), 8.25F, FontStyle.Bold | FontStyle.Underline,
            GraphicsUnit.Point, ((Byte)(0)));
            this.status1Label.Location = new System.Drawing.Point(6, 75);
            this.status1Label.Name = Zw();
            this.status1Label.Size = new System.Drawing.Size(47, 13);
            this.status1Label.TabIndex = 2;
            this.status1Label.Text = aPF();
            // 
            // status1_lbl2
            // 
            this.status1ValueLabel.AutoSize = true;
            this.status1ValueLabel.Location = new System.Drawing.Point(49, 75);
            this.status1ValueLabel.Name = aPf();
            this.status1ValueLabel.Size = new System.Drawing.Size(59, 13);
            this.status1ValueLabel.TabIndex = 3;
            this.status1ValueLabel.Text = aPf();
            // 
            // connect1_btn
            // 
            this.connect1Button.Location = new System.Drawing.Point(18, 102);
            this.connect1Button.Name = aPG();
            this.connect1Button.Size = new System.Drawing.Size(168, 47);
            this.connect1Button.TabIndex = 4;
            this.connect1Button.Text = aPg();
            this.connect1Button.UseVisualStyleBackColor = true;
            // 
            // schema1_lbl
            // 
            this.schema1Label.AutoSize = true;
            this.schema1Label.Location = new System.Drawing.Point(9, 156);
            this.schema1Label.Name = Zv();
            this.schema1Label.Size = new System.Drawing.Size(80, 13);
            this.schema1Label.TabIndex = 5;
            this.schema1Label.Text = aPH();
            // 
            // schema1_cmb

            this.schema1Combo.FormattingEnabled = true;
            this.schema1Combo.Location = new System.Drawing.Point(12, 173);
            this.schema1Combo.Name = aPh();
            this.schema1Combo.Size = new System.Drawing.Size(182, 21);
            this.schema1Combo.TabIndex = 6;
            // 
            // schema2_cmb
            // 
            this.schema2Combo.FormattingEnabled = true;
            this.schema2Combo.Location = new System.Drawing.Point(12, 172);
            this.schema2Combo.Name = aPI();
            this.schema2Combo.Size = new System.Drawing.Size(182, 21);
            this.schema2Combo.TabIndex = 13;
            // 
            // schema2_lbl
            // 
            this.schema2Label.AutoSize = true;
            this.schema2Label.Location = new System.Drawing.Point(9, 155);
            this.schema2Label.Name = Zt();
            this.schema2Label.Size = new System.Drawing.Size(80, 13);
            this.schema2Label.TabIndex = 12;
            this.schema2Label.Text = aPH();
            // 
            // connect2_btn
            // 
            this.connect2Button.Location = new System.Drawing.Point(18, 101);
            this.connect2Button.Name = aPi();
            this.connect2Button.Size = new System.Drawing.Size(168, 47);
            this.connect2Button.TabIndex = 11;
            this.connect2Button.Text = aPg();
            this.connect2Button.UseVisualStyleBackColor = true;
            // 
            // status2_lbl2
            // 
            this.status2ValueLabel.AutoSize = true;
            this.status2ValueLabel.Location = new System.Drawing.Point(49, 74);
            this.status2ValueLabel.Name = aPJ();
            this.status2ValueLabel.Size = new System.Drawing.Size(59, 13);
            this.status2ValueLabel.TabIndex = 10;
            this.status2ValueLabel.Text = aPf();
            // 
            // status2_lbl
            // 
            this.status2Label.AutoSize = true;
            this.status2Label.Font = new Font(aAt(), 8.25F, FontStyle.Bold | FontStyle.Underline,
            GraphicsUnit.Point, ((Byte)(0)));
            this.status2Label.Location = new System.Drawing.Point(6, 74);
            this.status2Label.Name = aaL();
            this.status2Label.Size = new System.Drawing.Size(47, 13);
            this.status2Label.TabIndex = 9;
            this.status2Label.Text = aPF();
            // 
            // displayName_txt2
            // 
            this.displayName2TextBox.Location = new System.Drawing.Point(9, 41);
            this.displayName2TextBox.Name = aPj();
            this.displayName2TextBox.Size = new System.Drawing.Size(185, 20);
            this.displayName2TextBox.TabIndex = 8;
            // 
            // displayName_lbl2
            // 
            this.displayName2Label.AutoSize = true;
            this.displayName2Label.Location = new System.Drawing.Point(6, 24);
            this.displayName2Label.Name = aaK();
            this.displayName2Label.Size = new System.Drawing.Size(77, 13);
            this.displayName2Label.TabIndex = 7;
            this.displayName2Label.Text = aPE();

            // 
            // connectSettings1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainGroupBox);
            this.Name = aPK();
            this.Size = new System.Drawing.Size(477, 291);

            this.mainGroupBox.ResumeLayout(false);
            this.database1GroupBox.ResumeLayout(false);
            this.database1GroupBox.PerformLayout();
            this.database2GroupBox.ResumeLayout(false);
            this.database2GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
