/*
 * Keeps the WinSQL user preferences as an XML-serialized object, shared through a lazily loaded
 * static instance. The first GetInstance call runs Load, which seeds a missing per-user pref file
 * from a global copy in the bin folder, then deserializes it or falls back to defaults. Per-DSN
 * filter and schema values are stored as "dsn=value" string arrays, turned into a dictionary on
 * each get or set. Save writes the same instance back to the per-user file.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using App;
using App.Dialogs;


namespace WinSQL.Config
{
    [Serializable]
    public class WinSqlPref
    {
        [XmlElement]
        public bool LazyFetchCatalog { get; set; } = true;

        [XmlElement]
        public bool AutoCommitAfterColumnFetch { get; set; }

        [XmlElement]
        public long BitmapFlags { get; set; }

        /// <summary>
        /// Bit in BitmapFlags recording that LazyFetchCatalog has been forced on by Load; e.g.
        /// BitmapFlags 0 loads as 1 with LazyFetchCatalog true, while a stored 1 keeps the saved
        /// LazyFetchCatalog.
        /// </summary>
        public const int BfLazyFetchConfigured = 1;

        [XmlElement]
        public bool DisableAutoUpdate { get; set; }

        [XmlElement]
        public string[] DnsSchema { get; set; }

        [XmlElement]
        public string[] DsnFilter { get; set; }
        [XmlElement]
        public bool DisableNews { get; set; }
        [XmlElement]
        public string GridOutputFile { get; set; }

        [XmlElement]
        public string GridOutputFolder { get; set; }

        [XmlElement]
        public bool HideTrialMsg { get; set; }

        [XmlElement]
        public string LastConnStrFriendlyName { get; set; }

        [XmlElement]
        public bool LastConnectedUsingSqlStr { get; set; }

        [XmlElement]
        public string LastDataDiffTemplate { get; set; }

        [XmlElement]
        public string LastDdlScript { get; set; }
        [XmlElement]
        public int LastNewsId { get; set; }

        private string _lastFileOpenFolder;

        [XmlElement]
        public string LastFileOpenFolder {
            get { return _lastFileOpenFolder; }
            set
            {
                // A path that is not an existing directory is taken as a file path and its parent
                // is stored, e.g. "C:\a\b.sql" stores "C:\a"; if that lookup throws, as for null
                // or a root whose parent is null, the raw value is kept.
                if (! Directory.Exists(value))
                {
                    // file sets this property, so we need to check whether it is a directory or a file
                    try
                    {
                        var directory = Directory.GetParent(value).FullName;
                        _lastFileOpenFolder = directory;
                    }
                    catch (Exception)
                    {
                        _lastFileOpenFolder = value;
                    }
                }
                else
                {
                    _lastFileOpenFolder = value;
                }
            }
        }

        [XmlElement]
        public string LastOfflineBackup { get; set; }

        [XmlElement]
        public string LastSchemaDiffTemplate { get; set; }

        [XmlElement]
        public string LastScriptFolder { get; set; }

        [XmlElement]
        public DateTime LastTimeUpdChecked { get; set; }

        [XmlElement]
        public string LastWetFilePath { get; set; }

        [XmlElement]
        public string LastWetFileName { get; set; }

        [XmlElement]
        public int MaxObjectsInCatalog { get; set; } = -1;

        [XmlElement]
        public int QueryResultTarget { get; set; }

        [XmlElement]
        public int  SplitterDistance { get; set; }

        [XmlElement]
        public int SqlStatisticBitmap { get; set; }

        [XmlElement]
        public int SizeOfSqlInt { get; set; } = 64;

        [XmlElement]
        public int SizeOfSqlSmallInt { get; set; } = 64;

        [XmlElement]
        public string TextExportFolder { get; set; }

        [XmlElement]
        public int TrialMsg { get; set; }

        [XmlElement]
        public bool UseCatalogInSqlColumnForDirectory { get; set; }

        public string GetFilterForDsn(string dsn)
        {
            // Each entry is split on '=' into key and value; a null or empty array or an unknown
            // DSN yields "", and a DSN listed twice makes ToDictionary throw.
            if (DsnFilter == null || DsnFilter.Length == 0) return "";
            var d = DsnFilter.Select(e => e.Split('=')).ToDictionary(e => e[0], e => e[1]);
            if (d.ContainsKey(dsn)) return d[dsn];
            return "";
        }

        /// <summary>
        /// A null or empty array becomes a single entry; otherwise the array is rebuilt from the
        /// dictionary, e.g. {"X=s1"} with ("Y","s2") gives entries "X=s1" and "Y=s2", and setting X
        /// again replaces s1.
        /// </summary>
        public void SetFilterForDns(string dsn, string schema)
        { 
            if (DsnFilter == null || DsnFilter.Length == 0)
            {
                DsnFilter = new [] { dsn + "=" + schema };
                return;
            }

            var d = DsnFilter.Select(e => e.Split('=')).ToDictionary(e => e[0], e => e[1]);
            if (d.ContainsKey(dsn))
            {
                d[dsn] = schema;
            }
            else
            {
                d.Add(dsn, schema);
            }

            DsnFilter = d.Select(e => e.Key + "=" + e.Value).ToArray();
        }

        /// <summary>
        /// Same "dsn=value" lookup as GetFilterForDsn, but over DnsSchema.
        /// </summary>
        public string GetSchemaForDsn(string dsn)
        {
            if (DnsSchema == null || DnsSchema.Length == 0) return "";
            var d = DnsSchema.Select(e => e.Split('=')).ToDictionary(e => e[0], e => e[1]);
            if (d.ContainsKey(dsn)) return d[dsn];
            return "";
        }

        /// <summary>
        /// Same replace-or-add rebuild as SetFilterForDns, but over DnsSchema.
        /// </summary>
        public void SetSchemaForDns(string dsn, string schema)
        {
            if (DnsSchema == null || DnsSchema.Length == 0)
            {
                DnsSchema = new[] { dsn + "=" + schema };
                return;
            }

            var d = DnsSchema.Select(e => e.Split('=')).ToDictionary(e => e[0], e => e[1]);
            if (d.ContainsKey(dsn))
            {
                d[dsn] = schema;
            }
            else
            {
                d.Add(dsn, schema);
            }

            DnsSchema = d.Select(e => e.Key + "=" + e.Value).ToArray();
        }

        /// <summary>
        /// Set only by Load; every GetInstance caller after the first gets this object.
        /// </summary>
        private static WinSqlPref _singleton;

        /// <summary>
        /// Changes made through the returned object reach disk only when Save is called.
        /// </summary>
        public static WinSqlPref GetInstance()
        {
            if (_singleton == null)
            {
                Load();
            }

            return _singleton;
        }

        private static string GetPrefFile()
        {
            // Load and Save both use this file in the settings folder returned by
            // Serializer.GetSettingsPath.
            var filePath = Path.Combine(Serializer.GetSettingsPath(), "WinSQL.pref");
            return filePath;
        }

        private static void Load()
        {
            
            var refFile = GetPrefFile();

            // When the user has no pref file yet, a global one next to the binaries is copied as
            // the starting point; copy errors are logged and loading goes on.
            if (!File.Exists(refFile))
            {
                // Copy global settings to user settings
                try
                {
                    var globalPrefFile = Path.Combine(Serializer.GetBinPath(), "WinSQL.pref");
                    if (File.Exists(globalPrefFile))
                    {
                        File.Copy(globalPrefFile, refFile);
                    }
                }
                catch (Exception ex)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error, "Failed to load global settings; error=" + ex.Message);
                }
            }

            // Still no file means defaults from the initializers, so LazyFetchCatalog is true and
            // BitmapFlags stays 0.
            if (!File.Exists(refFile))
            {
                _singleton = new WinSqlPref();
                return;
            }

            string msg;
            // Serializer.Read yields null on failure and puts the reason in msg.
            _singleton = (WinSqlPref)Serializer.Read(refFile, new WinSqlPref().GetType(), out msg);

            if (_singleton != null)
            {
                // Forces LazyFetchCatalog to true when the bit is clear and sets the bit so later
                // loads keep the user's value; it is persisted only after Save.
                if ((_singleton.BitmapFlags & WinSqlPref.BfLazyFetchConfigured) != BfLazyFetchConfigured)
                {
                    _singleton.BitmapFlags |= WinSqlPref.BfLazyFetchConfigured;
                    _singleton.LazyFetchCatalog = true;
                }
            }
            else
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, "Exception by reading the user preferences: Exceptionmessage=" + msg);
                // An unreadable file is replaced in memory by defaults, and the next Save
                // overwrites it.
                _singleton = new WinSqlPref();
            }
        }

        public void Save()
        {
            // Serializer.Write returns an error message, where null or empty means success; any
            // other text is shown to the user.
            var msg = Serializer.Write(this, GetPrefFile());
            if (string.IsNullOrEmpty(msg)) return;
            Helpers.ShowError(msg);
        }
    }
}
