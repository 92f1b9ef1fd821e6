using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using App.Core;

namespace WinSQL.Logic {
    /// <summary>
    /// What a connection is made with: a DSN and credentials, or a connection string with a
    /// friendly name, plus the option bits chosen in the connection dialog. Saved sessions store
    /// it as XML; the window and the plugin object are not written, the plugin goes by its name.
    /// </summary>
    [Serializable]
    public class ConnParamHolder {
        /// <summary>Option bit: commit after every statement.</summary>
        public const int AutoCommitOption = 1;
        /// <summary>Option bit: connect with ConnectionString instead of the DSN.</summary>
        public const int ConnectionStringOption = 8;
        /// <summary>Option bit: keep the catalog in the on-disk cache.</summary>
        public const int CatalogCacheOption = 32;

        private Control parentControl;

        public string Dsn { get; set; }
        public string Uid { get; set; }
        public string Pwd { get; set; }
        public string DriverName { get; set; }
        public string FriendlyName { get; set; }
        public string ConnectionString { get; set; }
        public int Options { get; set; }
        public bool Jdbc { get; set; }
        public string CatalogFilter { get; set; }
        public string CatalogSchema { get; set; }
        public string StartingScript { get; set; }
        public string OutputFile { get; set; }
        public bool PwdFailedLastTime { get; set; }

        [XmlIgnore]
        public ExportOptions Plugin { get; set; }

        /// <summary>
        /// The plugin as it is saved: by name. Reading a saved name looks the plugin up again.
        /// </summary>
        public string PluginNameForSerialization {
            get { return Plugin == null ? null : Plugin.GetName(); }
            set { Plugin = string.IsNullOrEmpty(value) ? null : App.Core.PluginRegistry.Instance().FindByName(value); }
        }

        /// <summary>
        /// The window that owns prompts of the connection; its handle is taken when it is set, on
        /// the window's own thread, since the connect itself runs on a worker thread.
        /// </summary>
        [XmlIgnore]
        public Control ParentControl {
            get { return parentControl; }
            set {
                parentControl = value;
                ParentControlHandle = value != null && value.IsHandleCreated ? value.Handle : IntPtr.Zero;
            }
        }

        [XmlIgnore]
        public IntPtr ParentControlHandle { get; private set; }

        public bool IsAutoCommit() {
            return (Options & AutoCommitOption) == AutoCommitOption;
        }

        public bool IsConnectionStrUsed() {
            return (Options & ConnectionStringOption) == ConnectionStringOption;
        }

        public bool IsCatalogCachingEnabled() {
            return (Options & CatalogCacheOption) == CatalogCacheOption;
        }

        /// <summary>
        /// The name the connection goes by: the friendly name of a connection string, else the DSN.
        /// </summary>
        public string GetDsnOrFriendlyName() {
            if (IsConnectionStrUsed() && !string.IsNullOrEmpty(FriendlyName)) {
                return FriendlyName;
            }
            return string.IsNullOrEmpty(Dsn) ? FriendlyName : Dsn;
        }

        /// <summary>
        /// The file script output is copied to (set by a script command); with fullPath, environment
        /// variables are expanded and a relative name is made absolute.
        /// </summary>
        public string GetOutputFile(bool fullPath) {
            if (!fullPath || string.IsNullOrEmpty(OutputFile)) {
                return OutputFile;
            }
            return Path.GetFullPath(Environment.ExpandEnvironmentVariables(OutputFile));
        }

        /// <summary>
        /// The ODBC connection string this connection is made with: the one given, or one built
        /// from the DSN and credentials.
        /// </summary>
        public string CreateConnectionString() {
            if (IsConnectionStrUsed() && !string.IsNullOrEmpty(ConnectionString)) {
                return ConnectionString;
            }
            return "DSN=" + Dsn + ";UID=" + Uid + ";PWD=" + Pwd;
        }
    }
}
