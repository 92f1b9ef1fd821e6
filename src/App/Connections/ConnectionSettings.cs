using System.Diagnostics;
using System.Runtime.CompilerServices;

using App.Core;
using WinSQL.Logic;

namespace App.Connections
{
    /// <summary>
    /// Saved connection settings, converted to and from ConnParamHolder for connecting.
    /// </summary>
    public class ConnectionSettings
    {
        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool useSavedPassword;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string driver;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string database;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uid;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string password;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dataSourceName;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int connectionOptions;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pluginName;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string description;

        /// <summary>
        ///   Gets or sets a value indicating whether the saved password is used
        /// </summary>
        public bool UseSavedPassword
        {
            [CompilerGenerated]
            get { return useSavedPassword; }

            [CompilerGenerated]
            set { useSavedPassword = value; }
        }

        /// <summary>
        ///   Gets or sets the driver
        /// </summary>
        public string Driver
        {
            [CompilerGenerated]
            get { return driver; }

            [CompilerGenerated]
            set { driver = value; }
        }

        /// <summary>
        ///   Gets or sets the database
        /// </summary>
        public string Database
        {
            [CompilerGenerated]
            get { return database; }

            [CompilerGenerated]
            set { database = value; }
        }

        /// <summary>
        ///   Gets or sets the user
        /// </summary>
        public string Uid
        {
            [CompilerGenerated]
            get { return uid; }

            [CompilerGenerated]
            set { uid = value; }
        }

        /// <summary>
        ///   Gets or sets the password
        /// </summary>
        public string Password
        {
            [CompilerGenerated]
            get { return password; }

            [CompilerGenerated]
            set { password = value; }
        }

        /// <summary>
        ///   Gets or sets the data source name
        /// </summary>
        public string DataSourceName
        {
            [CompilerGenerated]
            get { return dataSourceName; }

            [CompilerGenerated]
            set { dataSourceName = value; }
        }

        /// <summary>
        ///   Gets or sets the options.
        /// </summary>
        public int ConnectionOptions
        {
            [CompilerGenerated]
            get { return connectionOptions; }

            [CompilerGenerated]
            set { connectionOptions = value; }
        }

        /// <summary>
        ///   Gets or sets the name of the plugin that was used to connect.
        /// </summary>
        public string PluginName
        {
            [CompilerGenerated]
            get { return pluginName; }

            [CompilerGenerated]
            set { pluginName = value; }
        }

        /// <summary>
        ///   Gets or sets the description.
        /// </summary>
        public string Description
        {
            [CompilerGenerated]
            get { return description; }

            [CompilerGenerated]
            set { description = value; }
        }

        /// <summary>
        /// Converts to connparamholder
        /// </summary>
        /// <returns></returns>
        public ConnParamHolder ToConnParamHolder()
        {
            // Only DSN, user, password and options go to the holder; Driver, Database, Description
            // and UseSavedPassword are not carried over.
            var holder = new ConnParamHolder()
            {
                Dsn = DataSourceName,
                Pwd = Password,
                Uid = Uid,
                Options = ConnectionOptions
            };

            // Plugin is looked up only for a non-empty name; otherwise the holder keeps its
            // default Plugin.
            if (!string.IsNullOrEmpty(PluginName))
            {
                holder.Plugin = PluginRegistry.Instance().FindByName(PluginName);
            }
            // Bit 32 is always set on the returned options, whatever ConnectionOptions holds; the
            // stored value is not changed. Example: ConnectionOptions 1 gives holder Options 33,
            // and 32 stays 32.
            holder.Options |= 32;

            return holder;
        }

        /// <summary>
        ///   Populates this object with the values in a ConnParamHolder
        /// </summary>
        /// <param name = "connParams">Connection parameters</param>
        public void LoadFrom(ConnParamHolder connParams)
        {
            // Options are copied as they are, so a ToConnParamHolder then LoadFrom round trip
            // stores bit 32 in ConnectionOptions.
            DataSourceName = connParams.Dsn;
            Uid = connParams.Uid;
            Password = connParams.Pwd;
            ConnectionOptions = connParams.Options;
            // A missing plugin is stored as an empty string, so a later ToConnParamHolder skips
            // the plugin lookup.
            PluginName = connParams.Plugin == null ? string.Empty : connParams.Plugin.GetName();
        }
    }
}
