/*
 * Turns a SQL string into source code, in C#, Visual Basic, Java or Excel VBA, that writes each
 * line of the query into a byte stream held in a variable the user names. ShowSqlSource stores the
 * SQL, fills the language list, subscribes the handlers and selects the first language, which
 * builds the first snippet. After that, every language change or key release in the name box calls
 * UpdateCode, which picks one Build method by list index and puts its output in the code box. Each
 * Build method splits the SQL with StringReader.ReadLine, escapes double quotes through
 * EscapeQuotes and emits one statement per line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Core;
using Controls;


namespace Dialogs
{
    /// <summary>
    /// Turns the given SQL into code that writes it line by line into a stream, in one of four
    /// languages picked from a list, using a variable name the user can edit.
    /// </summary>
    public class SqlCodeDialog : BaseForm
    {
        #region "Privates"

        /// <summary>
        /// Null until ShowSqlSource sets it; every builder reads it again in full on each refresh.
        /// </summary>
        string sqlText;
        /// <summary>
        /// These four strings are only display texts for the list; UpdateCode chooses the builder
        /// by position, not by text.
        /// </summary>
        readonly string csharpText = WinSQL.Properties.Strings.CSharp;
        readonly string visualBasicText = WinSQL.Properties.Strings.VisualBasic;
        readonly string javaText = WinSQL.Properties.Strings.Java;
        readonly string excelVbaText = WinSQL.Properties.Strings.ExcelVba;
        #endregion
        #region "Constructors"

        public SqlCodeDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the designer's
            // default texts, including the default variable name.
            ApplyLocalization();
            StartPosition = FormStartPosition.CenterParent;
            // Pressing Esc performs a click on closeButton.
            CancelButton = closeButton;
        }
        #endregion
        #region "Public"

        /// <summary>
        /// Must be called once per instance: each call adds the four languages again and subscribes
        /// handlers again.
        /// </summary>
        public void ShowSqlSource(IWin32Window owner, string sql)
        {
            // Stored before the handlers and the SelectedIndex assignment below, because that
            // assignment already runs a builder that reads sqlText.
            sqlText = sql;
            // Order here gives the indexes UpdateCode tests: 0 C#, 1 Visual Basic, 2 Java, 3 Excel
            // VBA.
            languageComboBox.Items.Add(csharpText);
            languageComboBox.Items.Add(visualBasicText);
            languageComboBox.Items.Add(javaText);
            languageComboBox.Items.Add(excelVbaText);
            closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
            copyButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CopyIcon);
            languageComboBox.SelectedIndexChanged += OnLanguageChanged;
            variableTextBox.KeyUp += OnVariableNameKeyUp;
            closeButton.Click += OnCloseClick;
            copyButton.Click += OnCopyClick;
            // Set after the handler is subscribed so the first snippet is built before the dialog
            // shows.
            languageComboBox.SelectedIndex = 0;
            // Without wrapping, each generated statement stays on one line, and the horizontal
            // scroll bar shows long ones.
            codeTextBox.WordWrap = false;
            codeTextBox.ScrollBars = ScrollBars.Both;
            // ShowDialog blocks, so ShowSqlSource returns only once the dialog is closed.
            ShowDialog(owner);
        }
        #endregion
        #region "Privates"

        /// <summary>
        /// Puts the escape character before every double quote: the backslash for C and Java style,
        /// or the quote itself doubled for Basic.
        /// </summary>
        string EscapeQuotes(string text, char escape = '\\')
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text)
            {
                // For the text a"b, the default escape gives a\"b and the escape '"' gives a""b.
                if (ch == '"')
                {
                    sb.Append(escape);
                }
                sb.Append(ch);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Index 0-3 follows the order of ShowSqlSource; anything else, including -1, falls to the
        /// last language.
        /// </summary>
        void UpdateCode()
        {
            string code;
            // Read fresh on every call and used as typed; an empty box gives, for example, "var  =
            // new System.IO.MemoryStream(...)".
            string variableName = variableTextBox.Text;

            if (languageComboBox.SelectedIndex == 0)
            {
                code = BuildCSharp(variableName);
            }
            else if (languageComboBox.SelectedIndex == 1)
            {
                code = BuildVisualBasic(variableName);
            }
            else if (languageComboBox.SelectedIndex == 2)
            {
                code = BuildJava(variableName);
            }
            else
            {
                code = BuildExcelVba(variableName);
            }
            codeTextBox.Text = code;
        }
        string BuildCSharp(string variableName)
        {
            StringBuilder sb = new StringBuilder();

            // Initial capacity is the SQL length plus 20; for a 100-character query it is 120.
            sb.Append("var ").Append(variableName).Append(" = new System.IO.MemoryStream(")
                .Append(sqlText.Length + 20).Append(");");
            sb.Append(Logger.NewLine).Append(Logger.NewLine);

            // ReadLine drops line breaks, so each Write puts its line's break back after it and
            // the lines stay apart in the stream.
            StringReader strReader = new StringReader(sqlText);

            // ReadLine returns null at the end, so empty SQL yields only the declaration; a
            // trailing line break adds no empty Write.
            while (true)
            {
                string line = strReader.ReadLine();
                if (line == null)
                {
                    break;
                }
                // The appended text is the four characters backslash, r, backslash, n, which form
                // an escape inside the generated string literal; the same literal is repeated as
                // the length argument.
                line = EscapeQuotes(line) + "\\r\\n";
                sb.Append(variableName).Append(".Write(System.Text.Encoding.ASCII.GetBytes(\"").Append(line)
                    .Append("\"), 0, \"").Append(line).Append("\".Length);")
                    .Append(Logger.NewLine);
            }
            return sb.ToString();
        }
        string BuildExcelVba(string variableName)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Dim ").Append(variableName).Append(" = New System.IO.MemoryStream");
            sb.Append(Logger.NewLine).Append(Logger.NewLine);

            // Only the first SQL line becomes a Write call; each later line becomes an assignment
            // that joins VB.vbCrLf and that line's bytes onto the variable.
            bool firstLine = true;
            StringReader strReader = new StringReader(sqlText);

            while (true)
            {
                string line = strReader.ReadLine();
                if (line == null)
                {
                    break;
                }
                // Basic-style escaping doubles each quote instead of using a backslash.
                line = EscapeQuotes(line, '"');
                if (firstLine)
                {
                    firstLine = false;
                    sb.Append(variableName).Append(".Write(System.Text.Encoding.ASCII.GetBytes(\"").Append(line)
                        .Append("\"),0,\"").Append(line).Append("\".Length)").Append(Logger.NewLine);
                }
                else
                {
                    sb.Append(variableName).Append(" = ").Append(variableName).Append(" & VB.vbCrLf & System.Text.Encoding.ASCII.GetBytes(\"").Append(line)
                        .Append("\"),0,\"").Append(line).Append("\".Length)").Append(Logger.NewLine);
                }
            }
            return sb.ToString();
        }
        string BuildJava(string variableName)
        {
            StringBuilder sb = new StringBuilder();

            // Same capacity rule as the C# snippet: SQL length plus 20.
            sb.Append("var ").Append(variableName).Append(" = new java.io.ByteArrayOutputStream(")
                .Append(sqlText.Length + 20).Append(");");
            sb.Append(Logger.NewLine).Append(Logger.NewLine);

            StringReader strReader = new StringReader(sqlText);

            while (true)
            {
                string line = strReader.ReadLine();
                if (line == null)
                {
                    break;
                }
                line = EscapeQuotes(line) + "\\r\\n";
                // The Java snippet writes the bytes from getBytes() with no explicit charset.
                sb.Append(variableName).Append(".write(\"").Append(line).Append("\".getBytes());")
                    .Append(Logger.NewLine);
            }
            return sb.ToString();
        }
        string BuildVisualBasic(string variableName)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Dim ").Append(variableName).Append(" = New System.IO.MemoryStream");
            sb.Append(Logger.NewLine).Append(Logger.NewLine);

            StringReader strReader = new StringReader(sqlText);

            while (true)
            {
                string line = strReader.ReadLine();
                if (line == null)
                {
                    break;
                }
                line = EscapeQuotes(line, '"');
                // The break is added in the generated code as & vbCrLf, once inside GetBytes and
                // once in the length expression, so both measure the same text.
                sb.Append(variableName).Append(".Write(System.Text.Encoding.ASCII.GetBytes(\"").Append(line)
                    .Append("\" & vbCrLf),0,(\"").Append(line).Append("\" & vbCrLf).Length)")
                    .Append(Logger.NewLine);
            }
            return sb.ToString();
        }
        void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }
        void OnCopyClick(object sender, EventArgs e)
        {
            // TextBox.Copy copies only the selection, so everything is selected first.
            codeTextBox.SelectAll();
            codeTextBox.Copy();
        }
        void OnVariableNameKeyUp(object sender, KeyEventArgs e)
        {
            // Fires on every key release, so the snippet follows the name as it is typed.
            UpdateCode();
        }
        void OnLanguageChanged(object sender, EventArgs e)
        {
            UpdateCode();
        }
        void ApplyLocalization()
        {
            titleLabel.Text = WinSQL.Properties.Strings.SqlCodeWizard;
            languageLabel.Text = WinSQL.Properties.Strings.Language;
            variableLabel.Text = WinSQL.Properties.Strings.VariableName;
            variableTextBox.Text = WinSQL.Properties.Strings.Sqlstr;
            closeButton.Text = WinSQL.Properties.Strings.Close;
            copyButton.Text = WinSQL.Properties.Strings.Copy;
            Text = WinSQL.Properties.Strings.SqlCode;
        }
        /// <summary>
        /// Disposes the designer container when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region "Designer override"

        IContainer components = null;
        Panel topPanel;
        Panel bottomPanel;
        TextBox codeTextBox;
        Label titleLabel;
        Label languageLabel;
        ComboBox languageComboBox;
        Label variableLabel;
        TextBox variableTextBox;
        TransparentImageButton closeButton;
        TransparentImageButton copyButton;
        /// <summary>
        /// Builds and lays out the controls; the texts set here are defaults that ApplyLocalization
        /// overwrites right after this runs.
        /// </summary>
        void InitializeComponent()
        {
            topPanel = new Panel();
            bottomPanel = new Panel();
            codeTextBox = new TextBox();
            titleLabel = new Label();
            languageLabel = new Label();
            languageComboBox = new ComboBox();
            variableLabel = new Label();
            variableTextBox = new TextBox();
            closeButton = new TransparentImageButton();
            copyButton = new TransparentImageButton();
            topPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            SuspendLayout();

            topPanel.BorderStyle = BorderStyle.FixedSingle;
            topPanel.Controls.Add(variableTextBox);
            topPanel.Controls.Add(variableLabel);
            topPanel.Controls.Add(languageComboBox);
            topPanel.Controls.Add(languageLabel);
            topPanel.Controls.Add(titleLabel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = "panel1";
            topPanel.Size = new Size(549, 88);
            topPanel.TabIndex = 0;

            bottomPanel.BorderStyle = BorderStyle.FixedSingle;
            bottomPanel.Controls.Add(copyButton);
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 311);
            bottomPanel.Name = "panel2";
            bottomPanel.Size = new Size(549, 47);
            bottomPanel.TabIndex = 1;

            codeTextBox.Dock = DockStyle.Fill;
            codeTextBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            codeTextBox.Location = new Point(0, 88);
            codeTextBox.Multiline = true;
            codeTextBox.Name = "textBox1";
            codeTextBox.Size = new Size(549, 223);
            codeTextBox.TabIndex = 2;

            titleLabel.AutoSize = true;
            titleLabel.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.ForeColor = SystemColors.ControlDarkDark;
            titleLabel.Location = new Point(12, 12);
            titleLabel.Name = "label3";
            titleLabel.Size = new Size(178, 22);
            titleLabel.TabIndex = 0;
            titleLabel.Text = "SQL Code Wizard";

            languageLabel.AutoSize = true;
            languageLabel.Location = new Point(17, 53);
            languageLabel.Name = "label1";
            languageLabel.Size = new Size(61, 13);
            languageLabel.TabIndex = 1;
            languageLabel.Text = "Programmi";

            languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            languageComboBox.FormattingEnabled = true;
            languageComboBox.Location = new Point(84, 50);
            languageComboBox.Name = "comboBox1";
            languageComboBox.Size = new Size(121, 21);
            languageComboBox.TabIndex = 2;

            variableLabel.AutoSize = true;
            variableLabel.Location = new Point(211, 53);
            variableLabel.Name = "label5";
            variableLabel.Size = new Size(79, 13);
            variableLabel.TabIndex = 3;
            variableLabel.Text = "Variable name:";

            variableTextBox.Location = new Point(296, 50);
            variableTextBox.Name = "textBox2";
            variableTextBox.Size = new Size(111, 20);
            variableTextBox.TabIndex = 4;
            variableTextBox.Text = "stm";

            closeButton.Location = new Point(20, 8);
            closeButton.Name = "button1";
            closeButton.Size = new Size(95, 28);
            closeButton.TabIndex = 0;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;

            copyButton.Location = new Point(134, 8);
            copyButton.Name = "button2";
            copyButton.Size = new Size(95, 28);
            copyButton.TabIndex = 1;
            copyButton.Text = "Copy to clipboard";
            copyButton.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(549, 358);
            Controls.Add(codeTextBox);
            Controls.Add(bottomPanel);
            Controls.Add(topPanel);
            Name = "DelphiSQLDialog";
            Text = "DelphiSQLDialog";

            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
