/*
 * Manages the SQL editor's look: it keeps an editor style settings file, loads it into an
 * EditorStyleHolder, pushes that holder's fonts, colours and keywords onto a Scintilla control,
 * and adds indentation to typed text. ApplyEditorStyles and SaveEditorStyles both first get the
 * file path from EnsureSettingsFile. ApplyEditorStyles then calls ApplyStyles and hooks
 * OnInsertCheck onto the editor.
 */
using System;
using System.IO;
using System.Drawing;
using App.Core;
using WinSQL.ScintillaUtils;
using App.History;

namespace App.Editing
{
    class StyleManager
    {
        /// <summary>
        /// Two table strings map directly to White and Black. Every other name goes through
        /// ToColorName before Color.FromName.
        /// </summary>
        public static Color ParseColor(string name)
        {
            if (name == Resources2.LazyStringTable.BR()) return Color.White;
            else if (name == Resources2.LazyStringTable.Br()) return Color.Black;
            else return Color.FromName(ToColorName(name));
        }

        /// <summary>
        /// Returns the path if the file exists. Otherwise it writes the embedded resource's text
        /// there and returns the path. It returns null if the resource is missing or the write
        /// reports false, so callers must handle null.
        /// </summary>
        public static string EnsureSettingsFile()
        {
            string filename = Path.Combine(FileHelper.E(), Resources2.LazyStringTable.BS());
            if(File.Exists(filename))
            {
                return filename;
            }
            else
            {
                object resource = WinSQL.Properties.Resources.ResourceManager.GetObject(Resources2.LazyStringTable.Bs());
                if(resource != null)
                {
                    if(!FileHelper.A(resource.ToString(), filename, false))
                    { return null; }
                }
                else
                {
                    Logger.A(Logger.LogLevel.Error2, Resources2.LazyStringTable.BT());
                    return null;
                }
                return filename;
            }
        }
        
        /// <summary>
        /// Maps three table strings to fixed names. A name that matches no static property of Color
        /// gets a table prefix. Names that do match, such as "Red", are returned unchanged.
        /// </summary>
        public static string ToColorName(string name)
        {
            if (name == Resources2.LazyStringTable.Bt()) return Color.Transparent.Name;
            else if (name == Resources2.LazyStringTable.BR()) return Resources2.LazyStringTable.BU();
            else if (name == Resources2.LazyStringTable.Br()) return Resources2.LazyStringTable.Bu();
            else if (typeof(Color).GetProperty(name) == null) { return Resources2.LazyStringTable.BV() + name; }
            return name;
        }

        /// <summary>
        /// The path comes from EnsureSettingsFile, which can be null.
        /// </summary>
        public static void SaveEditorStyles(EditorStyleHolder holder)
        {
            string filename = EnsureSettingsFile();
            FileHelper.a(holder, filename);
        }

        /// <summary>
        /// Loads the holder from the settings file. It returns the holder even when editor is null,
        /// so callers can read styles without a control.
        /// </summary>
        public static EditorStyleHolder ApplyEditorStyles(ScintillaNET.Scintilla editor)
        {
            string filename = EnsureSettingsFile();
            EditorStyleHolder holder = new EditorStyleHolder();
            if(filename != null && File.Exists(filename))
            {
                string errmsg;
                // Defaults are used when the deserialized object is null or not an
                // EditorStyleHolder.
                holder = FileHelper.A(filename, holder.GetType(), out errmsg) as EditorStyleHolder ?? EditorStyleHolder.CreateDefaultStyles();
            }
            else
            {
                holder = EditorStyleHolder.CreateDefaultStyles();
            }

            if(editor != null)
            {
                ApplyStyles(editor, holder);
                editor.Margins[0].Width = 35;
                // Each call adds another subscription of OnInsertCheck to this editor.
                editor.InsertCheck += OnInsertCheck;
                if (AppSettings.GetInstance().LoadPreferences().aa())
                {
                    editor.WrapMode = ScintillaNET.WrapMode.Word;
                }
            }

            return holder;
        }

        private static void OnInsertCheck(object sender, ScintillaNET.InsertCheckEventArgs e)
        {
            var text = (sender as ScintillaNET.Scintilla);
            if (text == null) return;

            // One tab is TabWidth spaces, so a width of 4 gives four spaces.
            var tab = new string(' ', text.TabWidth);
            
            try
            {
                if (e.Text.EndsWith(Resources2.LazyStringTable.Bv()) || e.Text.EndsWith(Resources2.LazyStringTable.N()))
                {
                    // Runs only when the inserted text ends with one of the two table strings. The
                    // text before the insertion point on the caret's line becomes the basis for
                    // indentation.
                    var curLine = text.Lines[text.LineFromPosition(text.CurrentPosition)];
                    var curLineStart = curLine.Position;
                    var oldPos = e.Position;

                    var curLineText = text.GetTextRange(curLineStart, (oldPos - curLineStart)) as string;
                    
                    var indent = System.Text.RegularExpressions.Regex.Match(curLineText, Resources2.LazyStringTable.BW());
                    // If the first pattern does not match, Value is empty and nothing is appended.
                    e.Text += indent.Value;

                    // When the second pattern also matches that line, one extra tab of spaces is
                    // added after the copied indent.
                    if (System.Text.RegularExpressions.Regex.IsMatch(curLineText, Resources2.LazyStringTable.Bw()))
                    {
                        
                        e.Text += tab;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure is logged and the insertion goes ahead with whatever text was built
                // so far.
                Logger.A(Logger.LogLevel.Error2, Resources2.LazyStringTable.BX() + ex.Message);
            }
        }

        public static void ApplyStyles(ScintillaNET.Scintilla editor, EditorStyleHolder holder)
        {
            editor.StyleResetDefault();
            editor.Styles[ScintillaNET.Style.Default].Font = holder.FontName;
            editor.Styles[ScintillaNET.Style.Default].Size = holder.Size;
            // StyleClearAll copies the default font and size to every style. That is why it runs
            // after they are set and before the per-item colours, which it would otherwise
            // overwrite.
            editor.StyleClearAll();

            foreach (EditorStyle item in holder.Styles)
            {
                editor.Styles[item.Index].BackColor = item.BackColor;
                editor.Styles[item.Index].Bold = item.Bold;
                editor.Styles[item.Index].ForeColor = item.ForeColor;
                editor.Styles[item.Index].Italic = item.Italic;
                editor.Styles[item.Index].Underline = item.Underline;
            }

            // The default back colour and caret colour are read from styles 0 and 11 after the
            // holder's styles have been applied.
            editor.Lexer = ScintillaNET.Lexer.Sql;
            
            // GLOBAL DEFAULT BACK COLOR
            editor.Styles[ScintillaNET.Style.Default].BackColor = editor.Styles[0].BackColor;

            // CARET
            editor.CaretForeColor = editor.Styles[11].ForeColor;

            // SQL LEXER 
            editor.SetKeywords(0, holder.Keyword1.ToLower());
            editor.SetKeywords(1, holder.Keyword2.ToLower());
            
            // Brace styles are set after StyleClearAll so they keep these fixed colours.
            editor.Styles[ScintillaNET.Style.BraceLight].BackColor = System.Drawing.Color.LightGray;
            editor.Styles[ScintillaNET.Style.BraceLight].ForeColor = System.Drawing.Color.BlueViolet;
            editor.Styles[ScintillaNET.Style.BraceBad].ForeColor = System.Drawing.Color.Red;
        }
    }
}
