/*
 * Converts connection settings to and from WinSQL.Logic.ConnParamHolder. Only Dsn, UserId,
 * Password, Options and PluginName take part, and neither method touches IsEnabled, Host, Database
 * or ExtraArgs.
 */
using System;
using App.Dialogs;
using Localization;

namespace App.Sessions
{
    public class ConnectionSettings
    {
        public bool IsEnabled { get; set; }

        public String Host { get; set; }

        public String Database { get; set; }

        public String UserId { get; set; }

        public String Password { get; set; }

        public String Dsn { get; set; }

        public int Options { get; set; }

        public String PluginName { get; set; }

        public String ExtraArgs { get; set; }

        public WinSQL.Logic.ConnParamHolder ToConnParams()
        {
            WinSQL.Logic.ConnParamHolder holder = new WinSQL.Logic.ConnParamHolder
            {
                Dsn = this.Dsn,
                Pwd = this.Password,
                Uid = this.UserId,
                Options = this.Options,
            };
            // With no plugin name, holder.Plugin is left as the initializer created it.
            if (!string.IsNullOrEmpty(this.PluginName))
            {
                holder.Plugin = BC.a().A(this.PluginName);
            }
            // Bit 32 is always added to the outgoing options, so 5 becomes 37, and LoadFrom later
            // reads back the value with that bit set.
            holder.Options |= 32;
            return holder;
        }

        public void LoadFrom(WinSQL.Logic.ConnParamHolder holder)
        {
            this.Dsn = holder.Dsn;
            this.UserId = holder.Uid;
            this.Password = holder.Pwd;
            this.Options = holder.Options;
            // A null plugin is stored as the StringTable.GetString43() text.
            this.PluginName = holder.Plugin == null ? StringTable.GetString43() : holder.Plugin.a();
        }
    }
}
