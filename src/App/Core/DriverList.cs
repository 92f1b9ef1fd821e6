namespace App.Core
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Controls;
    using Resources2;

    /// <summary>
    /// Root of the drivers XML file, in which each entry is serialized as a Driver element.
    /// </summary>
    [XmlRoot("JdbcDrivers")]
    public class  DriverList
    {
        [XmlElement("Driver")]
        public List<ConnectionEntry> Drivers
        {
            get
            {
                return JdbcDrivers;
            }
            set
            {
                JdbcDrivers = value;
            }
        }

        /// <summary>
        /// Load and Save share this path in the user's data folder.
        /// </summary>
        private static string GetFilePath()
        {
            return Path.Combine(FileHelper.GetDataFolder(), LazyStringTable.DriversFileName());
        }

        /// <summary>
        /// Reads the drivers file, populating a
        /// DriverList instance which it returns to the caller.
        /// </summary>
        public static DriverList Load()
        {
            // A missing or unreadable file yields an empty list instead of an exception, so
            // callers always get a usable instance.
            var filePath = GetFilePath();
            if (!File.Exists(filePath))
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DriversFileMissing());
                return new DriverList();
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DriverList));
                using (FileStream stream = new FileStream(filePath, FileMode.Open))
                {
                    return (DriverList) serializer.Deserialize(stream);
                }
            } catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DriversFileReadError() + ex.Message);
                return new DriverList();
            }
        }

        /// <summary>
        /// Add a driver definition to the collection of defined
        /// drivers.
        /// </summary>
        public void Add(ConnectionEntry driver)
        {
            Drivers.Add(driver);
        }

        /// <summary>
        /// Searches the collection of defined drives using the provided
        /// name key.
        /// </summary>
        public ConnectionEntry FindByName(string name)
        {
            // Names match case-insensitively under the current culture. If several entries share a
            // name, the first one wins.
            return Drivers.Find(driver => driver.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Returns all of the driver names as a list strings.
        /// </summary>
        public List<string> GetDriverNames(bool onlyValid)
        {
            // With onlyValid set, entries failing IsValid are dropped before names are taken. List
            // order is kept.
            return onlyValid ?
                Drivers.FindAll(driver => driver.IsLocallyPresent()).ConvertAll(driver => driver.Name) :
                Drivers.ConvertAll(driver => driver.Name);
        }

        /// <summary>
        /// Removes the driver (specified by it's key, the driver name)
        /// and returns true (if the driver was located and deleted).
        /// </summary>
        public bool RemoveByName(string name)
        {
            // Returning right after Remove means the loop never moves on over the changed list.
            // Only the first matching entry is removed.
            foreach (ConnectionEntry driver in Drivers)
            {
                if (driver.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    Drivers.Remove(driver);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the DriverList to the user's file system to preserve
        /// customizations to this data structure that may have been
        /// made during runtime.
        /// </summary>
        public void Save()
        {
            var filePath = GetFilePath();
            XmlSerializer serializer = new XmlSerializer(typeof(DriverList));
            // FileMode.Create truncates any existing file, so every save rewrites the whole list.
            using (FileStream stream = new FileStream(filePath, FileMode.Create))
            {
                serializer.Serialize(stream, this);
            }
        }

        /// <summary>
        /// Initialized here so Drivers is never null on a freshly created instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private List<ConnectionEntry> JdbcDrivers = new List<ConnectionEntry>();
    }
}
