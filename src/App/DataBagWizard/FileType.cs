/*
 * Reads and writes the shell registration of one file extension under the classes root of the
 * registry. The constructor reads the command currently registered for the extension. It marks the
 * type as registered when that command matches the application command, which is computed once and
 * cached in a static field for all instances. TryRegister writes that command to the key, and
 * callers re-read it with ReadRegisteredCommand afterwards.
 */
using System;
using Microsoft.Win32;
using App.Core;
using Resources2;

namespace App.DataBagWizard
{
    public class FileType
    {
        /// <summary>
        /// Filled by the first call to either constructor and shared by every instance afterwards.
        /// </summary>
        private static string appCommand;
        public string description;
        public string currentCommand;
        public string extension;
        public bool isRegistered;

        public FileType()
        {
            if (null == appCommand)
            {
                appCommand = FileHelper.G();
            }
        }

        public FileType(string fileExtension, string comments)
        {
            if (null == appCommand)
            {
                appCommand = FileHelper.G();
            }
            this.extension = fileExtension;
            this.description = comments;
            this.currentCommand = this.ReadRegisteredCommand();
            // An empty or missing value counts as not registered; the match ignores case, so a
            // command that differs only in letter case still counts.
            this.isRegistered = !String.IsNullOrEmpty(this.currentCommand) &&
                       this.currentCommand.Equals(appCommand, StringComparison.OrdinalIgnoreCase);
        }

        public string ReadRegisteredCommand()
        {
            string str = null;
            try
            {
                // Opened read-only; when this key is absent, the bare extension key is read
                // instead.
                RegistryKey subKey = Registry.ClassesRoot.OpenSubKey(this.extension + LazyStringTable.aHB(), false);
                if (subKey != null)
                {
                    object valueObj = subKey.GetValue(LazyStringTable.E());
                    if (null != valueObj)
                    {
                        str = valueObj.ToString();
                    }
                }
                else
                {
                    subKey = Registry.ClassesRoot.OpenSubKey(this.extension, false);
                    if (subKey != null)
                    {
                        object valueObj = subKey.GetValue(LazyStringTable.E());
                        if (null != valueObj)
                        {
                            str = valueObj.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any registry error is logged, and the method returns the same value as when no
                // value was found.
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.aHb() + this.extension + LazyStringTable.Py() + ex.Message);
                return LazyStringTable.E();
            }
            if (str == null)
            {
                return LazyStringTable.E();
            }
            // Values of 5 or fewer characters are never cut; a 10-character value that ends with
            // the suffix is cut to its first 6 characters before trimming.
            if (str.EndsWith(LazyStringTable.aHC()) && str.Length > 5)
            {
                str = str.Substring(0, str.Length - 4);
            }
            return str.Trim();
        }

        public bool TryRegister(out string text)
        {
            try
            {
                // Opened writable, and unlike ReadRegisteredCommand there is no fallback to the
                // bare extension key, so a missing key gives false with a null text.
                RegistryKey subKey = Registry.ClassesRoot.OpenSubKey(this.extension + LazyStringTable.aHB(), true);
                if (subKey == null)
                {
                    text = null;
                    return false;
                }
                string path = appCommand;
                subKey.SetValue(LazyStringTable.E(), path);
                text = null;
                return true;
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.aHb() + this.extension + LazyStringTable.Py() + ex.Message);
                // Errors such as a denied registry write land here; the message is both logged and
                // handed back to the caller.
                text = ex.Message;
                return false;
            }
        }
    }
}
