using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using App.Core;
using Microsoft.Win32;

namespace App.DataBagWizard
{
    /// <summary>
    /// The ODBC drivers of the driver pack and their registration with ODBC (the ODBCINST.INI
    /// key of the registry). The pack's Drivers.xml, in the driver folder, lists each driver as
    /// &lt;Driver Name="..."&gt; with &lt;Value Name="..."&gt;text&lt;/Value&gt; children.
    /// </summary>
    public class DriverRegistry
    {
        private const string OdbcInstKey = @"SOFTWARE\ODBC\ODBCINST.INI";
        private const string DriversKey = @"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers";
        private readonly List<DriverEntry> drivers = new List<DriverEntry>();

        public List<DriverEntry> GetDrivers()
        {
            return drivers;
        }

        /// <summary>
        /// Reads the pack's driver list and works out each driver's state; false when the pack is
        /// not there or cannot be read.
        /// </summary>
        public bool LoadDefaultDrivers()
        {
            drivers.Clear();
            string folder = FileHelper.GetDriverFolder(false);
            string file = Path.Combine(folder, "Drivers.xml");
            if (!File.Exists(file))
            {
                return false;
            }
            try
            {
                foreach (XElement element in XDocument.Load(file).Root.Elements("Driver"))
                {
                    var entry = new DriverEntry { Name = (string) element.Attribute("Name") };
                    foreach (XElement value in element.Elements("Value"))
                    {
                        string text = value.Value;
                        // A relative driver file lies in the pack's folder.
                        if (value.Attribute("Name")?.Value == WinSQL.Properties.Strings.DriverPathKey && !Path.IsPathRooted(text))
                        {
                            text = Path.Combine(folder, text);
                        }
                        entry.Values[(string) value.Attribute("Name")] = text;
                    }
                    entry.Kind = GetState(entry);
                    drivers.Add(entry);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(Logger.LogLevel.Error2, file + ": " + ex.Message);
                return false;
            }
            return true;
        }

        private static DriverState GetState(DriverEntry entry)
        {
            string path;
            entry.Values.TryGetValue(WinSQL.Properties.Strings.DriverPathKey, out path);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(OdbcInstKey + "\\" + entry.Name))
            {
                if (key != null)
                {
                    foreach (KeyValuePair<string, string> value in entry.Values)
                    {
                        if (!string.Equals(key.GetValue(value.Key) as string, value.Value, StringComparison.OrdinalIgnoreCase))
                        {
                            return DriverState.NotOfficial;
                        }
                    }
                    return DriverState.Active;
                }
            }
            return path != null && File.Exists(path) ? DriverState.Inactive : DriverState.NotInstalled;
        }

        /// <summary>
        /// Registers the driver with ODBC; null when done, else the reason it failed.
        /// replace is true for a driver that is not registered yet.
        /// </summary>
        public string ApplyDriver(DriverEntry entry, bool replace)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(OdbcInstKey + "\\" + entry.Name))
                {
                    foreach (KeyValuePair<string, string> value in entry.Values)
                    {
                        key.SetValue(value.Key, value.Value);
                    }
                }
                using (RegistryKey list = Registry.LocalMachine.CreateSubKey(DriversKey))
                {
                    list.SetValue(entry.Name, "Installed");
                }
                entry.Kind = DriverState.Active;
                return null;
            }
            catch (Exception ex)
            {
                return entry.Name + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Removes the driver's registration; null when done, else the reason it failed.
        /// </summary>
        public string RemoveDriver(DriverEntry entry)
        {
            if (entry == null)
            {
                return WinSQL.Properties.Strings.ErrorHolderIsNull;
            }
            try
            {
                Registry.LocalMachine.DeleteSubKeyTree(OdbcInstKey + "\\" + entry.Name, false);
                using (RegistryKey list = Registry.LocalMachine.OpenSubKey(DriversKey, true))
                {
                    list?.DeleteValue(entry.Name, false);
                }
                entry.Kind = GetState(entry);
                return null;
            }
            catch (Exception ex)
            {
                return entry.Name + ": " + ex.Message;
            }
        }
    }
}
