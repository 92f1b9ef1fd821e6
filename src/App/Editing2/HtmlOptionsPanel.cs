/*
 * Shows five HTML report settings in text boxes and copies them to and from a SchemaComparer.
 * LoadReportOptions must run first: it keeps the comparer and fills the boxes. SaveReportOptions
 * then writes the box texts back into the same properties on that object.
 */
using App.DataBagWizard;
using Dialogs;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Properties;
using static Resources2.LazyStringTable;

namespace App.Editing2
{
    /// <summary>
    /// The user control in charge of the HTML report options.
    /// </summary>
    public class HtmlOptionsPanel: UserControl
    {
        #region Private Members
        /// <summary>
        /// Held by reference from LoadReportOptions. SaveReportOptions dereferences it, so it needs
        /// a prior load.
        /// </summary>
        private SchemaComparer comparer;
        #endregion

        #region init

        /// <summary>
        /// The ctor.
        /// </summary>
        public HtmlOptionsPanel()
        {
            InitializeComponent();

            
            ApplyUiStrings();
        }
        #endregion

        #region Populate Functions

        /// <summary>
        /// Sets the report options into the fields
        /// </summary>
        internal void LoadReportOptions(SchemaComparer options)
        {
            this.comparer = options;

             // Null properties are shown as the value of E(). The pairing is style sheet to
             // SourceOwner, footer to SourceSchema, header to SourceFilter, match image to
             // SourceLabel2, and unmatch image to TargetLabel2.
             styleSheetTextBox.Text = comparer.SourceOwner ?? E();
             footerFileTextBox.Text = comparer.SourceSchema ?? E();
             headerFileTextBox.Text = comparer.SourceFilter ?? E();
             matchImageTextBox.Text = comparer.SourceLabel2 ?? E();
             unmatchImageTextBox.Text = comparer.TargetLabel2 ?? E();
        }

        /// <summary>
        /// Reads the report options from the fields
        /// </summary>
        internal void SaveReportOptions()
        {
            // Writes the raw box text back. A property that was null on load therefore comes back
            // as whatever the box holds, which is the value of E() if the box was left untouched.
            comparer.SourceOwner = styleSheetTextBox.Text;
            comparer.SourceSchema = footerFileTextBox.Text;
            comparer.SourceFilter = headerFileTextBox.Text;
            comparer.SourceLabel2 = matchImageTextBox.Text;
            comparer.TargetLabel2 = unmatchImageTextBox.Text;
        }

        #endregion

        #region storing UI strings

        /// <summary>
        /// Sets only the labels and the group box caption. The text boxes keep whatever
        /// LoadReportOptions put in them.
        /// </summary>
        void ApplyUiStrings()
        {
            optionsGroupBox.Text = Strings.HtmlOptions;
            introLabel.Text = Strings.FollowingOptionsSpecifyFormattingOfTheOutputReport;
            styleSheetLabel.Text = Strings.CssStyleSheet;
            headerFileLabel.Text = Strings.HeaderFile;
            footerFileLabel.Text = Strings.FooterFile;
            matchImageLabel.Text = Strings.MatchImage;
            unmatchImageLabel.Text = Strings.UnmatchImage;
        }
        
        #endregion

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips it. Child controls
            // are disposed by base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox optionsGroupBox;
        private System.Windows.Forms.TextBox unmatchImageTextBox;
        private System.Windows.Forms.Label unmatchImageLabel;
        private TextBox matchImageTextBox;
        private Label matchImageLabel;
        private TextBox footerFileTextBox;
        private Label footerFileLabel;
        private TextBox headerFileTextBox;
        private Label headerFileLabel;
        private TextBox styleSheetTextBox;
        private Label styleSheetLabel;
        private Label introLabel;

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.optionsGroupBox = new GroupBox();
            this.styleSheetLabel = new Label();
            this.styleSheetTextBox = new TextBox();
            this.headerFileLabel = new Label();
            this.headerFileTextBox = new TextBox();
            this.footerFileLabel = new Label();
            this.footerFileTextBox = new TextBox();
            this.matchImageLabel = new Label();
            this.matchImageTextBox = new TextBox();
            this.unmatchImageLabel = new Label();
            this.unmatchImageTextBox = new TextBox();
            this.introLabel = new System.Windows.Forms.Label();
            this.optionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.optionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsGroupBox.Controls.Add(this.unmatchImageTextBox);
            this.optionsGroupBox.Controls.Add(this.unmatchImageLabel);
            this.optionsGroupBox.Controls.Add(this.matchImageTextBox);
            this.optionsGroupBox.Controls.Add(this.matchImageLabel);
            this.optionsGroupBox.Controls.Add(this.footerFileTextBox);
            this.optionsGroupBox.Controls.Add(this.footerFileLabel);
            this.optionsGroupBox.Controls.Add(this.headerFileTextBox);
            this.optionsGroupBox.Controls.Add(this.headerFileLabel);
            this.optionsGroupBox.Controls.Add(this.styleSheetTextBox);
            this.optionsGroupBox.Controls.Add(this.styleSheetLabel);
            this.optionsGroupBox.Controls.Add(this.introLabel);
            this.optionsGroupBox.Location = new System.Drawing.Point(16, 15);
            this.optionsGroupBox.Name = aAV();
            this.optionsGroupBox.Size = new System.Drawing.Size(444, 261);
            this.optionsGroupBox.TabIndex = 6;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = aPk();
            // 
            // stylesheet_lbl
            // 
            this.styleSheetLabel.Font = new System.Drawing.Font(aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.styleSheetLabel.Location = new System.Drawing.Point(6, 51);
            this.styleSheetLabel.Name = aAk();
            this.styleSheetLabel.Size = new System.Drawing.Size(127, 23);
            this.styleSheetLabel.TabIndex = 1;
            this.styleSheetLabel.Text = aPl();
            this.styleSheetLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // stylesheet_txt
            // 
            this.styleSheetTextBox.Location = new System.Drawing.Point(139, 48);
            this.styleSheetTextBox.Name = aPM();
            this.styleSheetTextBox.Size = new System.Drawing.Size(299, 20);
            this.styleSheetTextBox.TabIndex = 2;
            // 
            // headerfile_lbl
            // 
            this.headerFileLabel.Font = new System.Drawing.Font(aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerFileLabel.Location = new System.Drawing.Point(6, 79);
            this.headerFileLabel.Name = Zw();
            this.headerFileLabel.Size = new System.Drawing.Size(127, 23);
            this.headerFileLabel.TabIndex = 3;
            this.headerFileLabel.Text = aPm();
            this.headerFileLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // headerfile_txt
            // 
            this.headerFileTextBox.Location = new System.Drawing.Point(139, 76);
            this.headerFileTextBox.Name = aKU();
            this.headerFileTextBox.Size = new System.Drawing.Size(299, 20);
            this.headerFileTextBox.TabIndex = 4;
            // 
            // footerfile_lbl
            // 
            this.footerFileLabel.Font = new System.Drawing.Font(aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.footerFileLabel.Location = new System.Drawing.Point(6, 107);
            this.footerFileLabel.Name = Zv();
            this.footerFileLabel.Size = new System.Drawing.Size(127, 23);
            this.footerFileLabel.TabIndex = 5;
            this.footerFileLabel.Text = aPn();
            this.footerFileLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // footerfile_txt
            // 
            this.footerFileTextBox.Location = new System.Drawing.Point(139, 104);
            this.footerFileTextBox.Name = aPN();
            this.footerFileTextBox.Size = new System.Drawing.Size(299, 20);
            this.footerFileTextBox.TabIndex = 6;
            // 
            // matchimage_lbl
            // 
            this.matchImageLabel.Font = new System.Drawing.Font(aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.matchImageLabel.Location = new System.Drawing.Point(6, 134);
            this.matchImageLabel.Name = Zt();
            this.matchImageLabel.Size = new System.Drawing.Size(127, 23);
            this.matchImageLabel.TabIndex = 7;
            this.matchImageLabel.Text = aPo();
            this.matchImageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // syncimage_txt
            // 
            this.matchImageTextBox.Location = new System.Drawing.Point(139, 131);
            this.matchImageTextBox.Name = aPO();
            this.matchImageTextBox.Size = new System.Drawing.Size(299, 20);
            this.matchImageTextBox.TabIndex = 8;
            // 
            // nodiffimage_lbl
            // 
            this.unmatchImageLabel.Font = new System.Drawing.Font(aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unmatchImageLabel.Location = new System.Drawing.Point(6, 160);
            this.unmatchImageLabel.Name = aDC();
            this.unmatchImageLabel.Size = new System.Drawing.Size(127, 23);
            this.unmatchImageLabel.TabIndex = 9;
            this.unmatchImageLabel.Text = aPp();
            this.unmatchImageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nodiffimage_txt
            // 
            this.unmatchImageTextBox.Location = new System.Drawing.Point(139, 157);
            this.unmatchImageTextBox.Name = aPP();
            this.unmatchImageTextBox.Size = new System.Drawing.Size(299, 20);
            this.unmatchImageTextBox.TabIndex = 10;
            // 
            // reportintro_lbl
            // 
            this.introLabel.AutoSize = true;
            this.introLabel.Location = new System.Drawing.Point(17, 20);
            this.introLabel.Name = zA();
            this.introLabel.Size = new System.Drawing.Size(266, 13);
            this.introLabel.TabIndex = 0;
            this.introLabel.Text = aPL();
            // 
            // ReportOptions1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsGroupBox);
            this.Name = aPQ();
            this.Size = new System.Drawing.Size(477, 291);
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
