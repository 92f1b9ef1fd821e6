/*
 * Supplies shared GDI+ drawing objects and reads and writes Windows file-type associations under
 * HKEY_CLASSES_ROOT. BrushNPens creates its brushes, pens, fonts and string format once, as static
 * fields. ExtensionData describes one extension: its two-argument constructor reads the registered
 * open command, then sets Registered when that command matches the path cached from
 * Logic.ValsaTor.GetExePath(). SetAssociation writes that same cached path back, so a later lookup
 * on a new instance compares equal.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace WinSQL.Gui
{
    /// <summary>
    /// Every member is static readonly, so each object is shared process-wide; disposing one, or
    /// changing a property such as a pen's DashStyle, affects every other user.
    /// </summary>
    public class BrushNPens
    {
        #region Brushes
        public static readonly Brush SolidBlackBrush = new SolidBrush(Color.Black);
        public static readonly Brush SolidDarkGreyBush = new SolidBrush(Color.DarkGray);
        public static readonly Brush SolidWhiteBrush = new SolidBrush(Color.White);
        public static readonly Brush SolidGreyBrush = new SolidBrush(Color.WhiteSmoke);
        public static readonly Brush SolidYellowBrush = new SolidBrush(Color.Yellow);
        public static readonly Brush SolidPurpleBrush = new SolidBrush(Color.BlueViolet);
        public static readonly Brush SolidHeaderBrush = new SolidBrush(Color.FromKnownColor(KnownColor.ButtonFace));
        #endregion

        #region Pens
        public static readonly Pen DarkGrayPen = new Pen(Color.DarkSlateGray);
        public static readonly Pen PurplePen = new Pen(Color.BlueViolet);
        public static readonly Pen GreyPen = new Pen(Color.LightGray);
        /// <summary>
        /// Widths are in the target Graphics' units: Medium pens are 2, Thick pens 3 and Thin pens
        /// 1.
        /// </summary>
        public static readonly Pen MediumGrayPen = new Pen(Color.SlateGray, (float)2);
        public static readonly Pen MediumBlackPen = new Pen(Color.Black, (float)2);
        public static readonly Pen MediumRedPen = new Pen(Color.Red, (float)2);
        public static readonly Pen ThickBlackPen = new Pen(Color.Black, (float)3);
        public static readonly Pen ThickRedPen = new Pen(Color.Red, (float)3);
        public static readonly Pen ThinBlackPen = new Pen(Color.Black, (float)1);
        public static readonly Pen ThinRedPen = new Pen(Color.Red, (float)1);
        public static readonly Pen ThinWhitePen = new Pen(Color.White, (float)1);
        public static readonly Pen DashedBlackPen = new Pen(Color.Black, (float)1) {DashStyle = DashStyle.Dash};
        public static readonly Pen DashedRedPen = new Pen(Color.Red, (float)1) {DashStyle = DashStyle.Dash};
        #endregion

        #region Fonts
        /// <summary>
        /// All fonts use the generic sans-serif family; the number in each name is the point size
        /// passed here.
        /// </summary>
        public static readonly Font Arial8Bold = new Font(FontFamily.GenericSansSerif, (float)8, FontStyle.Bold);
        public static readonly Font Arial8Regular = new Font(FontFamily.GenericSansSerif, (float)8, FontStyle.Regular);
        public static readonly Font Arial8Italic = new Font(FontFamily.GenericSansSerif, (float)8, FontStyle.Italic);
        public static readonly Font Arial8BoldUnderlined = new Font(FontFamily.GenericSansSerif, (float)8,
            FontStyle.Bold | FontStyle.Underline);
        public static readonly Font Arial10Bold = new Font(FontFamily.GenericSansSerif, (float)10, FontStyle.Bold);
        public static readonly Font Arial10Regular = new Font(FontFamily.GenericSansSerif, (float)10, FontStyle.Regular);
        #endregion

        #region StringFormatting
        /// <summary>
        /// Only horizontal Alignment is set, so text is centred left to right while vertical
        /// placement keeps the default near edge.
        /// </summary>
        public static readonly StringFormat CenterAligned = new StringFormat
        {
            Alignment = StringAlignment.Center
        };
        #endregion

        public BrushNPens()
        {
        }
    }

    public class ExtensionData
    {
        /// <summary>
        /// Shared by all instances and filled by whichever constructor runs first; both
        /// constructors repeat the null check so that either one initialises it.
        /// </summary>
        private static string _correctPath;

        public string Description;
        public string ExeName;
        public string Extension;
        public bool Registered;

        public ExtensionData()
        {
            if (_correctPath == null)
                _correctPath = Logic.ValsaTor.GetExePath();
        }

        public ExtensionData(string extension, string description)
        {
            if (_correctPath == null)
                _correctPath = Logic.ValsaTor.GetExePath();
            
            Extension = extension;
            Description = description;
            ExeName = GetAssociation();
            // For example, if the lookup returns C:\Tools\app.exe and the cached path differs only
            // in letter case, Registered is true; an empty result always gives false.
            Registered = !String.IsNullOrEmpty(ExeName) && ExeName.Equals(_correctPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Extension must already be set. The result is an empty string when no value is found or
        /// the registry read throws.
        /// </summary>
        public string GetAssociation()
        {
            string executableName = null;
            try
            {
                // The key is opened read-only; when shell\open\command is absent under the
                // extension, the default value of the extension key itself is used instead.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(Extension + "\\shell\\open\\command", false);
                if (key != null)
                {
                    var value = key.GetValue("");
                    if (value != null)
                        executableName = value.ToString();
                }
                else
                {
                    key = Registry.ClassesRoot.OpenSubKey(Extension, false);
                    if (key != null)
                    {
                        var value = key.GetValue("");
                        if (value != null)
                            executableName = value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logic.Glob.DebugMsg(Logic.Glob.LogSeverity.Error,
                    "Unable to check extension information for " + Extension + ". Error: " + ex.Message);
                return "";
            }
            if (executableName == null)
            {
                return "";
            }

            // Example: C:\Tools\app.exe "%1" loses its last four characters, and the leftover
            // trailing space is removed by Trim. Values of five characters or fewer are left
            // unstripped.
            if (executableName.EndsWith("\"%1\"") && executableName.Length > 5)
            {
                //Remove trailing chars
                executableName = executableName.Substring(0, executableName.Length - 4);
            }

            return executableName.Trim();
        }

        /// <summary>
        /// Overwrites the default value of an existing shell\open\command key with the bare cached
        /// path, with no quotes or %1. The key is not created, so a missing key returns false with
        /// a null errorMessage; an exception returns false with its message.
        /// </summary>
        public bool SetAssociation( out string errorMessage)
        {
            try
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(Extension + "\\shell\\open\\command", true);
                if (key == null)
                {
                    errorMessage = null;
                    return false;
                }

                string quotedExeString = _correctPath;

                key.SetValue("", quotedExeString);
                errorMessage = null;
                return true;
            }
            catch (Exception ex)
            {
                Logic.Glob.DebugMsg(Logic.Glob.LogSeverity.Error,
                    "Unable to check extension information for " + Extension + ". Error: " + ex.Message);
                errorMessage = ex.Message;
                return false;
            }
        }
    }

}
