/*
 * Two modal dialogs for code generation. CodeGenForm loads saved settings into its controls on
 * Load, runs one generator per table when asked, stores the choices back through CodeGenConfig
 * under the same DSN, and hides itself once generation succeeds. Its field grid and template list
 * exist only after InitializeForm, so GenerateCode depends on Load having run. TemplateEditorForm2
 * edits a CodeTemplate2's shortcut, description and body in a Scintilla editor, appends {$name}
 * variables from a popup menu, and on OK builds and saves a new CodeTemplate2.
 */
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.Editing;
using App.History;
using Controls;
using Dialogs2;
using QueryEditor;
using WinSQL.CodeGen;
using WinSQL.Logic;
using WinSQL.Properties;

namespace App.Core
{
    public class CodeGenForm : Form
    {
        /// <summary>
        /// Passed to EmitterFactory for every table's generator.
        /// </summary>
        private readonly Database3 database;

        /// <summary>
        /// Key under which CodeGenConfig settings are loaded and saved; it falls back to
        /// Strings.Default when the connection has none.
        /// </summary>
        private readonly string dsn;

        private readonly ExportOptions plugin;

        /// <summary>
        /// Tables to generate; an empty list makes GenerateCode stop with a message and save
        /// nothing.
        /// </summary>
        private readonly List<TableInfo> tables;

        /// <summary>
        /// Filled in InitializeForm and read by LoadFieldRows, so it is null until the form has
        /// loaded.
        /// </summary>
        private CodeGenConfig config;

        /// <summary>
        /// Built in InitializeForm rather than in InitializeComponent, and hosted in
        /// codeTemplatePreviewPanel on the first tab.
        /// </summary>
        private RecordGrid fieldGrid;

        private Panel bottomButtonPanel;

        private TransparentImageButton codeGenButton;

        private TransparentImageButton cancelButton;

        private TabControl tabControl;

        private TabPage primaryInfoTabPage;

        private TabPage collFieldTabPage;

        private Panel topPanel;

        private Label codeTemplateLabel;

        private ComboBox codeTemplateComboBox;

        private Label packageNameLabel;

        private TextBox namespaceTextBox;

        private TextBox outputDirTextBox;

        private Label outputDirLabel;

        private TransparentImageButton browseButton;

        private Panel codeTemplatePreviewPanel;

        private Label headerCommentLabel;

        private TextBox headerCommentsTextBox;

        private TextBox companyNameTextBox;

        private Label companyNameLabel;

        /// <summary>
        /// These four keys are both the row names shown in the grid and the lookup keys
        /// GetFieldValue matches against.
        /// </summary>
        private string daoPrefixKey = Strings.DaoFileNamePrefix;

        private string extendedPrefixKey = Strings.ExtendedFileNamePrefix;

        private string valueObjectPrefixKey = Strings.ValueObjectFileNamePrefix;

        private string collectionSuffixKey = Strings.CollectionClassNameSuffix;

        private System.ComponentModel.IContainer components = null;

        public CodeGenForm(Database3 database, List<TableInfo> tables, ConnParamHolder connParams)
        {
            this.database = database;
            this.tables = tables;
            plugin = connParams.Plugin;
            // Null DSN falls back to Strings.Default, so CodeGenConfig always receives a key.
            dsn = connParams.Dsn ?? Strings.Default;
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer's
            // literal texts.
            this.ApplyLocalization();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the form object and its control values stay alive;
            // GenerateCode also calls this on success.
            this.Hide();
        }

        /// <summary>
        /// Any exception from GenerateCode is logged with its stack trace and shown as one generic
        /// warning, so the dialog stays open.
        /// </summary>
        private void CodeGenButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.GenerateCode();
            }
            catch (Exception ex)
            {
                Logger.Write(Logger.LogLevel.Error2, "[50 infected laptops]" + ex.Message + @"
" + ex.StackTrace);
                Logger.ShowWarningMessageBox(this, Strings.ErrorUnableToGenerateCode);
            }
        }

        private void CodeGenForm_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        /// <summary>
        /// Ensures the output directory exists, reads the grid rows, generates each table, opens
        /// the folder of the first generated file, then always saves the settings unless it
        /// returned early.
        /// </summary>
        private void GenerateCode()
        {
            string tDirPathToGenCode = outputDirTextBox.Text;
            // A missing directory is created; if creation throws or the directory still doesn't
            // exist, a warning is shown and nothing is generated or saved.
            if (Directory.Exists(tDirPathToGenCode) == false)
            {
                try
                {
                    DirectoryInfo tGenCodeDirInfo = Directory.CreateDirectory(tDirPathToGenCode);
                    if (tGenCodeDirInfo.Exists == false)
                    {
                        Logger.ShowWarningMessageBox(this, Strings.ErrorOutputCodeDir + tDirPathToGenCode + Strings.IsNotADirectory);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Logger.ShowWarningMessageBox(this, Strings.ErrorOutputCodeDir + tDirPathToGenCode + Strings.FailedToCreate + ex.Message);
                    return;
                }
            }

            List<EntityBase> fields = fieldGrid.SaveRows();
            TemplateKind kind = this.GetSelectedTemplateKind();
            CodeGenOptions options = new CodeGenOptions();
            // Every template kind except the default value and Swift gets options 1 and 2 set.
            if (kind != default(TemplateKind) && kind != TemplateKind.Swift)
            {
                options.SetOption(1L);
                options.SetOption(2L);
            }

            GenerationResult result = null;
            // Every table is generated. The first failed result is kept, otherwise the last one.
            // It stays null only when the table list is empty.
            foreach (TableInfo table in tables)
            {
                GenerationResult tableResult = this.GenerateForTable(kind, options, fields, table);
                if (result == null || result.IsComplete)
                {
                    result = tableResult;
                }
            }

            // Null here means the loop never ran, that is, the table list was empty.
            if (result == null)
            {
                Logger.ShowMessage(Strings.NoTableSelectedCannotContinue);
                return;
            }

            bool generated = false;
            if (result.IsComplete)
            {
                try
                {
                    // Opening the folder is best effort: a failure is only shown as a message and
                    // still counts as generated.
                    if (result.GeneratedFiles.Count > 0)
                    {
                        FileInfo tFileInfo = new FileInfo(result.GeneratedFiles[0]);
                        if (tFileInfo.DirectoryName != null)
                        {
                            Process.Start(tFileInfo.DirectoryName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ShowMessage(ex.Message);
                }

                generated = true;
            }
            else
            {
                Logger.ShowMessage(Strings.UnableToGenerateCode);
            }

            // Settings are saved on both success and failure; the four prefixes are taken by
            // position, fields[0] to fields[3], which matches the order LoadFieldRows adds them
            // only as long as SaveRows keeps that order.
            CodeGenConfig genConfig = new CodeGenConfig(dsn);
            genConfig.SetValues(namespaceTextBox.Text, outputDirTextBox.Text, codeTemplateComboBox.SelectedIndex, fields[0].FetchPassword(), fields[1].FetchPassword(), fields[2].FetchPassword(), fields[3].FetchPassword(), companyNameTextBox.Text, headerCommentsTextBox.Text);
            genConfig.SaveConfig();
            if (generated)
            {
                // Hides the form only after a complete result, so a failed run leaves the user's
                // inputs on screen.
                this.CancelButton_Click(null, null);
            }
        }

        /// <summary>
        /// Creates a fresh generator for this table, overlays the four grid prefixes on the
        /// generator's variables, copies the form values into a BuildContext, and returns the
        /// generator's result.
        /// </summary>
        private GenerationResult GenerateForTable(TemplateKind kind, CodeGenOptions options, List<EntityBase> fields, TableInfo table)
        {
            BaseCodeGenerator generator = EmitterFactory.Create(kind, database, plugin, options);
            IDictionary<string, string> variables = generator.ReadSortedList(table.TableName);
            // These assignments overwrite any entries of the same name already read for the table.
            variables["voClassNamePrefix"] = this.GetFieldValue(fields, valueObjectPrefixKey);
            variables["daoClassNamePrefix"] = this.GetFieldValue(fields, daoPrefixKey);
            variables["exClassNamePrefix"] = this.GetFieldValue(fields, extendedPrefixKey);
            variables["collClassSuffix"] = this.GetFieldValue(fields, collectionSuffixKey);
            BuildContext context = new BuildContext(null, variables, table, Strings.Default);
            context.Version = namespaceTextBox.Text;
            context.Compress = true;
            context.Priority = 0;
            // The dao prefix, extended prefix and collection suffix reach the generator twice: as
            // variables above and as these context properties.
            context.ProjectName = this.GetFieldValue(fields, daoPrefixKey);
            context.OutputName = this.GetFieldValue(fields, extendedPrefixKey);
            context.Culture = outputDirTextBox.Text;
            context.Description = headerCommentsTextBox.Text;
            context.Author = this.GetFieldValue(fields, collectionSuffixKey);
            context.Extension = Strings.Default;
            context.Title = companyNameTextBox.Text;
            context.Verbose = true;
            return generator.Generate(context);
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; the first matching row wins, and
        /// Strings.Default is returned when no row matches.
        /// </summary>
        private string GetFieldValue(List<EntityBase> fields, string key)
        {
            foreach (EntityBase field in fields)
            {
                if (field.FetchUserName().Equals(key))
                {
                    return field.FetchPassword();
                }
            }

            return Strings.Default;
        }

        /// <summary>
        /// Relies on the combo box holding only TemplateItem objects, which InitializeForm
        /// guarantees.
        /// </summary>
        private TemplateKind GetSelectedTemplateKind()
        {
            TemplateItem tItem = (TemplateItem) codeTemplateComboBox.Items[codeTemplateComboBox.SelectedIndex];
            return tItem.Kind;
        }

        private void InitializeForm()
        {
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
            codeGenButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.GenerateIcon);
            browseButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
            // Each item's id equals its list position, and the saved template index is
            // SelectedIndex, so reordering these lines changes which template a stored index
            // selects.
            codeTemplateComboBox.Items.Add(new TemplateItem(0, Strings.JavaCode, TemplateKind.Java));
            codeTemplateComboBox.Items.Add(new TemplateItem(1, Strings.VBNETCode, TemplateKind.VbNet));
            codeTemplateComboBox.Items.Add(new TemplateItem(2, Strings.CSharpCode, TemplateKind.CSharp));
            codeTemplateComboBox.Items.Add(new TemplateItem(3, Strings.SqlMapper, TemplateKind.SqlMapper));
            codeTemplateComboBox.Items.Add(new TemplateItem(4, Strings.SimpleJbdcCode2, TemplateKind.SimpleJdbc));
            codeTemplateComboBox.Items.Add(new TemplateItem(5, Strings.SwiftCode, TemplateKind.Swift));
            codeTemplateComboBox.Items.Add(new TemplateItem(6, Strings.Php5Code, TemplateKind.Php5));
            codeTemplateComboBox.Items.Add(new TemplateItem(7, Strings.KotlinCode, TemplateKind.Kotlin));
            codeTemplateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            config = new CodeGenConfig(dsn);
            outputDirTextBox.Text = config.GetOutputDir();
            namespaceTextBox.Text = config.GetPkgName();
            companyNameTextBox.Text = config.GetCompanyName();
            headerCommentsTextBox.Text = config.GetHeaderComments();
            // Set before the handler is attached, so UpdatePackageLabel is called explicitly on
            // the next lines to apply the stored template's label.
            codeTemplateComboBox.SelectedIndex = config.GetTemplatePk();
            codeTemplateComboBox.SelectedIndexChanged += this.CodeTemplateComboBox_SelectedIndexChanged;
            this.UpdatePackageLabel((TemplateItem) codeTemplateComboBox.SelectedItem);
            fieldGrid = new RecordGrid
                {
                    Dock = DockStyle.Fill
                };
            codeTemplatePreviewPanel.Controls.Add(fieldGrid);
            this.LoadFieldRows();
            // The Fields tab stays empty and is removed, leaving only the first tab, where the
            // grid lives.
            tabControl.Controls.Remove(collFieldTabPage);
        }

        private void CodeTemplateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null while the selection is being cleared, hence the check.
            TemplateItem tItem = codeTemplateComboBox.SelectedItem as TemplateItem;
            if (tItem == null)
            {
                return;
            }

            this.UpdatePackageLabel(tItem);
        }

        /// <summary>
        /// Rewrites the namespace separators and label for the template's role: for Php, "a.b.c"
        /// becomes "a\b\c" under the Namespace label; Java gets dots under Package Name; every
        /// other role gets dots under Namespace.
        /// </summary>
        private void UpdatePackageLabel(TemplateItem item)
        {
            if (item == null)
            {
                return;
            }

            if (item.GetRole() == ColumnRole.Php)
            {
                namespaceTextBox.Text = namespaceTextBox.Text.Replace('.', '\\');
                packageNameLabel.Text = Strings.Namespace;
            }
            else if (item.GetRole() == ColumnRole.Java)
            {
                namespaceTextBox.Text = namespaceTextBox.Text.Replace('\\', '.');
                packageNameLabel.Text = Strings.PackageName;
            }
            else
            {
                namespaceTextBox.Text = namespaceTextBox.Text.Replace('\\', '.');
                packageNameLabel.Text = Strings.Namespace;
            }
        }

        /// <summary>
        /// Builds the four name/value rows from the saved configuration, keyed by the prefix keys
        /// so GetFieldValue can find them later.
        /// </summary>
        private void LoadFieldRows()
        {
            List<EntityBase> tFieldList = new List<EntityBase>
                {
                    new ConnectionCredentials(daoPrefixKey, config.GetDaoPrefix()),
                    new ConnectionCredentials(extendedPrefixKey, config.GetExPrefix()),
                    new ConnectionCredentials(valueObjectPrefixKey, config.GetVoPrefix()),
                    new ConnectionCredentials(collectionSuffixKey, config.GetCollectionPrefix())
                };
            fieldGrid.LoadRows(tFieldList);
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            string initialDir = null;
            // Starts the folder picker in the current directory only when it exists; a null result
            // (dialog cancelled) leaves the text unchanged.
            if (Directory.Exists(outputDirTextBox.Text))
            {
                initialDir = outputDirTextBox.Text;
            }

            string selectedDir = FileHelper.SelectFolder(Strings.ChooseOutputDir, initialDir);
            if (selectedDir != null)
            {
                outputDirTextBox.Text = selectedDir;
            }
        }

        private void ApplyLocalization()
        {
            primaryInfoTabPage.Text = Strings.PrimaryInformation;
            headerCommentLabel.Text = Strings.HeaderComments;
            companyNameLabel.Text = Strings.CompanyName;
            codeTemplateLabel.Text = Strings.CodeTemplate;
            // This label text is replaced on Load by UpdatePackageLabel according to the selected
            // template.
            packageNameLabel.Text = Strings.PackageName;
            outputDirLabel.Text = Strings.OutputDirectory;
            collFieldTabPage.Text = Strings.Fields;
            browseButton.Text = Strings.Browse;
            codeGenButton.Text = Strings.GenerateCode;
            cancelButton.Text = Strings.Close;
            this.Text = Strings.CodeGenerationWizard;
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
        /// Designer layout; it also wires Load to CodeGenForm_Load, which is where the template
        /// list and field grid get created.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomButtonPanel = new Panel();
            this.tabControl = new TabControl();
            this.primaryInfoTabPage = new TabPage();
            this.codeTemplatePreviewPanel = new Panel();
            this.topPanel = new Panel();
            this.headerCommentLabel = new Label();
            this.headerCommentsTextBox = new TextBox();
            this.companyNameTextBox = new TextBox();
            this.companyNameLabel = new Label();
            this.codeTemplateLabel = new Label();
            this.codeTemplateComboBox = new ComboBox();
            this.packageNameLabel = new Label();
            this.namespaceTextBox = new TextBox();
            this.outputDirTextBox = new TextBox();
            this.outputDirLabel = new Label();
            this.collFieldTabPage = new TabPage();
            this.browseButton = new TransparentImageButton();
            this.codeGenButton = new TransparentImageButton();
            this.cancelButton = new TransparentImageButton();
            this.bottomButtonPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.primaryInfoTabPage.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            this.bottomButtonPanel.Controls.Add(this.codeGenButton);
            this.bottomButtonPanel.Controls.Add(this.cancelButton);
            this.bottomButtonPanel.Dock = DockStyle.Bottom;
            this.bottomButtonPanel.Location = new Point(0, 355);
            this.bottomButtonPanel.Name = "bottomButtonPanel";
            this.bottomButtonPanel.Size = new Size(557, 50);
            this.bottomButtonPanel.TabIndex = 0;
            this.tabControl.Controls.Add(this.primaryInfoTabPage);
            this.tabControl.Controls.Add(this.collFieldTabPage);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(557, 355);
            this.tabControl.TabIndex = 1;
            this.primaryInfoTabPage.BackColor = SystemColors.Control;
            this.primaryInfoTabPage.Controls.Add(this.codeTemplatePreviewPanel);
            this.primaryInfoTabPage.Controls.Add(this.topPanel);
            this.primaryInfoTabPage.Location = new Point(4, 22);
            this.primaryInfoTabPage.Name = "primaryInfoTabPage";
            this.primaryInfoTabPage.Padding = new Padding(3);
            this.primaryInfoTabPage.Size = new Size(549, 329);
            this.primaryInfoTabPage.TabIndex = 0;
            this.primaryInfoTabPage.Text = "Primary Info";
            this.codeTemplatePreviewPanel.BorderStyle = BorderStyle.FixedSingle;
            this.codeTemplatePreviewPanel.Dock = DockStyle.Fill;
            this.codeTemplatePreviewPanel.Location = new Point(3, 175);
            this.codeTemplatePreviewPanel.Name = "codeTemplatePreViewPanel";
            this.codeTemplatePreviewPanel.Size = new Size(543, 151);
            this.codeTemplatePreviewPanel.TabIndex = 1;
            this.topPanel.Controls.Add(this.headerCommentLabel);
            this.topPanel.Controls.Add(this.headerCommentsTextBox);
            this.topPanel.Controls.Add(this.companyNameTextBox);
            this.topPanel.Controls.Add(this.companyNameLabel);
            this.topPanel.Controls.Add(this.browseButton);
            this.topPanel.Controls.Add(this.codeTemplateLabel);
            this.topPanel.Controls.Add(this.codeTemplateComboBox);
            this.topPanel.Controls.Add(this.packageNameLabel);
            this.topPanel.Controls.Add(this.namespaceTextBox);
            this.topPanel.Controls.Add(this.outputDirTextBox);
            this.topPanel.Controls.Add(this.outputDirLabel);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(3, 3);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(543, 172);
            this.topPanel.TabIndex = 0;
            this.headerCommentLabel.AutoSize = true;
            this.headerCommentLabel.Location = new Point(15, 121);
            this.headerCommentLabel.Name = "headerCommentLabel";
            this.headerCommentLabel.Size = new Size(97, 13);
            this.headerCommentLabel.TabIndex = 11;
            this.headerCommentLabel.Text = "Header Comments:";
            this.headerCommentLabel.TextAlign = ContentAlignment.MiddleRight;
            this.headerCommentsTextBox.Location = new Point(120, 118);
            this.headerCommentsTextBox.Multiline = true;
            this.headerCommentsTextBox.Name = "headerCommentsTextBox";
            this.headerCommentsTextBox.Size = new Size(295, 48);
            this.headerCommentsTextBox.TabIndex = 10;
            this.companyNameTextBox.Location = new Point(120, 92);
            this.companyNameTextBox.Name = "companyNameTextBox";
            this.companyNameTextBox.Size = new Size(295, 20);
            this.companyNameTextBox.TabIndex = 9;
            this.companyNameLabel.AutoSize = true;
            this.companyNameLabel.Location = new Point(27, 95);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new Size(85, 13);
            this.companyNameLabel.TabIndex = 8;
            this.companyNameLabel.Text = "Company Name:";
            this.companyNameLabel.TextAlign = ContentAlignment.MiddleRight;
            this.codeTemplateLabel.AutoSize = true;
            this.codeTemplateLabel.Location = new Point(30, 68);
            this.codeTemplateLabel.Name = "codeTemplateLabel";
            this.codeTemplateLabel.Size = new Size(82, 13);
            this.codeTemplateLabel.TabIndex = 6;
            this.codeTemplateLabel.Text = "Code Template:";
            this.codeTemplateLabel.TextAlign = ContentAlignment.MiddleRight;
            this.codeTemplateComboBox.FormattingEnabled = true;
            this.codeTemplateComboBox.Location = new Point(120, 65);
            this.codeTemplateComboBox.Name = "codeTemplateComboBox";
            this.codeTemplateComboBox.Size = new Size(295, 21);
            this.codeTemplateComboBox.TabIndex = 5;
            this.packageNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.packageNameLabel.Location = new Point(5, 41);
            this.packageNameLabel.Name = "packageNameLabel";
            this.packageNameLabel.Size = new Size(107, 13);
            this.packageNameLabel.TabIndex = 4;
            this.packageNameLabel.Text = "Package Name:";
            this.packageNameLabel.TextAlign = ContentAlignment.MiddleRight;
            this.namespaceTextBox.Location = new Point(120, 38);
            this.namespaceTextBox.Name = "namespaceTextBox";
            this.namespaceTextBox.Size = new Size(295, 20);
            this.namespaceTextBox.TabIndex = 2;
            this.outputDirTextBox.Location = new Point(120, 12);
            this.outputDirTextBox.Name = "outputDirTextBox";
            this.outputDirTextBox.Size = new Size(295, 20);
            this.outputDirTextBox.TabIndex = 1;
            this.outputDirLabel.AutoSize = true;
            this.outputDirLabel.Location = new Point(27, 15);
            this.outputDirLabel.Name = "outputDirLabel";
            this.outputDirLabel.Size = new Size(87, 13);
            this.outputDirLabel.TabIndex = 0;
            this.outputDirLabel.Text = "Output Directory:";
            this.outputDirLabel.TextAlign = ContentAlignment.MiddleRight;
            this.collFieldTabPage.BackColor = SystemColors.Control;
            this.collFieldTabPage.Location = new Point(4, 22);
            this.collFieldTabPage.Name = "collFieldTabPage";
            this.collFieldTabPage.Padding = new Padding(3);
            this.collFieldTabPage.Size = new Size(549, 329);
            this.collFieldTabPage.TabIndex = 1;
            this.collFieldTabPage.Text = "Fields";
            this.browseButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.browseButton.Location = new Point(434, 10);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new Size(90, 23);
            this.browseButton.TabIndex = 7;
            this.browseButton.Text = "Browse";
            this.browseButton.TransparentColor = Color.White;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += this.BrowseButton_Click;
            this.codeGenButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.codeGenButton.Location = new Point(420, 10);
            this.codeGenButton.Name = "codeGenButton";
            this.codeGenButton.Size = new Size(125, 28);
            this.codeGenButton.TabIndex = 1;
            this.codeGenButton.Text = "&Generate Code";
            this.codeGenButton.TransparentColor = Color.White;
            this.codeGenButton.UseVisualStyleBackColor = true;
            this.codeGenButton.Click += this.CodeGenButton_Click;
            this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new Point(12, 10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(95, 28);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "E&xit";
            this.cancelButton.TransparentColor = Color.White;
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += this.CancelButton_Click;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(557, 405);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.bottomButtonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "BuildCodeDlg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Field Attributes";
            this.Load += this.CodeGenForm_Load;
            this.bottomButtonPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.primaryInfoTabPage.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

namespace Dialogs2
{
    public class TemplateEditorForm2 : BaseForm
    {
        /// <summary>
        /// Null means a new template; otherwise its fields are shown and the shortcut is locked.
        /// </summary>
        private readonly CodeTemplate2 template;

        private ContextMenu variableMenu;

        /// <summary>
        /// Created in InitializeEditor, not in InitializeComponent, and docked into templatePanel.
        /// </summary>
        private Scintilla templateEditor;

        private Panel bottomButtonPanel;

        private TransparentImageButton insertVariableButton;

        private TransparentImageButton saveButton;

        private TransparentImageButton cancelButton;

        private Panel templatePanel;

        private Label shortcutLabel;

        private Label titleLabel;

        private TextBox shortcutField;

        private TextBox memoField;

        private System.ComponentModel.IContainer components = null;

        public TemplateEditorForm2(CodeTemplate2 template)
        {
            this.InitializeComponent();
            this.ApplyLocalization();
            // Must be assigned before InitializeEditor, which reads it to fill the fields.
            this.template = template;
            this.InitializeEditor();
        }

        /// <summary>
        /// The save button already carries DialogResult.OK; resetting it to None on a blank
        /// shortcut or body keeps the modal dialog open so the user can correct it.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(shortcutField.Text))
            {
                Logger.ShowWarningMessageBox(this, Strings.ShortcutCannotBeBlank);
                DialogResult = DialogResult.None;
            }
            else if (string.IsNullOrEmpty(((Control) templateEditor).Text))
            {
                Logger.ShowWarningMessageBox(this, Strings.TemplateCodeCannotBeBlank);
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Blocks any close attempt that arrives while DialogResult is None.
        /// </summary>
        private void TemplateEditorForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }

        private void InitializeEditor()
        {
            templateEditor = new Scintilla
                {
                    Dock = DockStyle.Fill
                };
            StyleManager.ApplyEditorStyles(templateEditor);
            templateEditor.TabIndex = 2;
            templatePanel.Controls.Add(templateEditor);
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
            saveButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SaveIcon);
            insertVariableButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.InsertIcon);
            if (template != null)
            {
                memoField.Text = template.GetDescriptionOrDefault();
                shortcutField.Text = template.GetNameOrDefault();
                ((Control) templateEditor).Text = template.Content;
                // Existing templates keep their shortcut, because EditTemplate saves under the
                // shortcut text.
                shortcutField.ReadOnly = true;
            }

            // Each item's Tag holds the variable name that VariableMenuItem_Click wraps as
            // {$name}.
            variableMenu = new ContextMenu();
            MenuItem tMenuItem = variableMenu.MenuItems.Add("beginOfMonth");
            tMenuItem.Text = Strings.BeginningOfTheMonth;
            tMenuItem.Tag = "beginOfMonth";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("beginOfYear");
            tMenuItem.Text = Strings.BeginningOfTheYear;
            tMenuItem.Tag = "beginOfYear";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("endOfMonth");
            tMenuItem.Text = Strings.EndOfTheMonth;
            tMenuItem.Tag = "endOfMonth";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("endOfYear");
            tMenuItem.Text = Strings.EndOfTheYear;
            tMenuItem.Tag = "endOfYear";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("currentTime");
            tMenuItem.Text = Strings.CurrentTime;
            tMenuItem.Tag = "currentTime";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("today");
            tMenuItem.Text = Strings.TodaySDate;
            tMenuItem.Tag = "today";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("yesterday");
            tMenuItem.Text = Strings.YesterdaySDate;
            tMenuItem.Tag = "yesterday";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("tomorrow");
            tMenuItem.Text = Strings.TomorrowSDate;
            tMenuItem.Tag = "tomorrow";
            tMenuItem.Click += this.VariableMenuItem_Click;
            tMenuItem = variableMenu.MenuItems.Add("userId");
            tMenuItem.Text = Strings.UserId;
            tMenuItem.Tag = "userId";
            tMenuItem.Click += this.VariableMenuItem_Click;
            insertVariableButton.MouseDown += this.InsertVariableButton_MouseDown;
        }

        private void VariableMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is MenuItem tMenuItem)
            {
                // Appends at the end of the text, not at the caret; for example the "today" item
                // adds "{$today}".
                templateEditor.AppendText("{$" + tMenuItem.Tag + "}");
            }
        }

        /// <summary>
        /// Returns null unless the dialog ends with OK; otherwise it returns a new CodeTemplate2
        /// built from the fields, already written by SaveToFile, rather than the template passed
        /// in.
        /// </summary>
        public CodeTemplate2 EditTemplate()
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            CodeTemplate2 result = new CodeTemplate2();
            result.Name = shortcutField.Text;
            result.Content = ((Control) templateEditor).Text;
            result.Description = memoField.Text;
            result.SaveToFile();
            return result;
        }

        private void InsertVariableButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu position is the click point plus the button's Left and Top within its
            // parent panel, plus fixed offsets of 20 and 200 pixels.
            variableMenu.Show(this, new Point(e.X + ((Control) sender).Left + 20, e.Y + ((Control) sender).Top + 200));
        }

        private void ApplyLocalization()
        {
            saveButton.Text = Strings.MenuSave;
            cancelButton.Text = Strings.Cancel;
            insertVariableButton.Text = Strings.InsertVariable;
            shortcutLabel.Text = Strings.Shortcut;
            titleLabel.Text = Strings.Description;
            this.Text = Strings.CodeTemplateEditor;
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
        /// Designer layout; the save and cancel buttons carry DialogResult OK and Cancel, and
        /// FormClosing is wired to the handler that blocks a close while DialogResult is None.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomButtonPanel = new Panel();
            this.saveButton = new TransparentImageButton();
            this.cancelButton = new TransparentImageButton();
            this.insertVariableButton = new TransparentImageButton();
            this.templatePanel = new Panel();
            this.shortcutLabel = new Label();
            this.titleLabel = new Label();
            this.shortcutField = new TextBox();
            this.memoField = new TextBox();
            this.bottomButtonPanel.SuspendLayout();
            this.SuspendLayout();
            this.bottomButtonPanel.Controls.Add(this.saveButton);
            this.bottomButtonPanel.Controls.Add(this.cancelButton);
            this.bottomButtonPanel.Controls.Add(this.insertVariableButton);
            this.bottomButtonPanel.Dock = DockStyle.Bottom;
            this.bottomButtonPanel.Location = new Point(0, 237);
            this.bottomButtonPanel.Name = "bottomButtonPanel";
            this.bottomButtonPanel.Size = new Size(477, 48);
            this.bottomButtonPanel.TabIndex = 0;
            this.saveButton.DialogResult = DialogResult.OK;
            this.saveButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.saveButton.Location = new Point(371, 13);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(95, 28);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "&Save";
            this.saveButton.TransparentColor = Color.White;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += this.SaveButton_Click;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new Point(270, 13);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(95, 28);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.TransparentColor = Color.White;
            this.cancelButton.UseVisualStyleBackColor = true;
            this.insertVariableButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.insertVariableButton.Location = new Point(13, 13);
            this.insertVariableButton.Name = "insertVariableButton";
            this.insertVariableButton.Size = new Size(143, 28);
            this.insertVariableButton.TabIndex = 3;
            this.insertVariableButton.Text = "&Insert Variable";
            this.insertVariableButton.TransparentColor = Color.White;
            this.insertVariableButton.UseVisualStyleBackColor = true;
            this.templatePanel.Dock = DockStyle.Bottom;
            this.templatePanel.Location = new Point(0, 110);
            this.templatePanel.Name = "templatePanel";
            this.templatePanel.Size = new Size(477, 127);
            this.templatePanel.TabIndex = 1;
            this.shortcutLabel.AutoSize = true;
            this.shortcutLabel.Location = new Point(13, 31);
            this.shortcutLabel.Name = "shortcutLabel";
            this.shortcutLabel.Size = new Size(50, 13);
            this.shortcutLabel.TabIndex = 2;
            this.shortcutLabel.Text = "Shortcut:";
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new Point(13, 59);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(63, 13);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.Text = "Description:";
            this.shortcutField.Location = new Point(90, 28);
            this.shortcutField.Name = "shortcutField";
            this.shortcutField.Size = new Size(100, 20);
            this.shortcutField.TabIndex = 0;
            this.memoField.Location = new Point(90, 56);
            this.memoField.Name = "memoField";
            this.memoField.Size = new Size(355, 20);
            this.memoField.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(477, 285);
            this.Controls.Add(this.memoField);
            this.Controls.Add(this.shortcutField);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.shortcutLabel);
            this.Controls.Add(this.templatePanel);
            this.Controls.Add(this.bottomButtonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "InsertCodeTemplateDlg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Editing Code Template";
            this.FormClosing += this.TemplateEditorForm2_FormClosing;
            this.bottomButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
