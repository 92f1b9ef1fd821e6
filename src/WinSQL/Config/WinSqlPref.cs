/*
 * Holds the user's preferences as one shared object that is read from and written to a Pref.Xml
 * file in the data folder. GetInstance loads it lazily on first use. Load copies Pref.Xml from the
 * legacy data folder when the current file is missing, then parses it, and falls back to a
 * default-built object when there is no file or parsing fails. Per-DSN schema and filter settings
 * are kept as "dsn=value" string arrays and turned into dictionaries on each get or set. Bits in
 * BitmapFlags record a one-time LazyFetchCatalog reset and the AI logging switch, and Save writes
 * the object back to the same file.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace WinSQL.Config
{
    [Serializable]
    public class WinSqlPref
    {
        public const int DfSqlGetData = 1;

        /// <summary>
        /// Bit in BitmapFlags that Load sets after forcing LazyFetchCatalog to true, so that reset
        /// happens only on the first load of a file lacking this bit.
        /// </summary>
        public const int BfLazyFetchConfigured = 1;
        /// <summary>
        /// Bit in BitmapFlags that IsAiLoggingEnabled reads and SetAiLoggingEnabled sets or clears.
        /// </summary>
        public const int BfLogAiRequestResponse = 2;

        /// <summary>
        /// Created by Load. GetInstance returns it, and the AI logging methods read and change its
        /// flags directly.
        /// </summary>
        private static WinSqlPref _singleton;
        private string _lastFileOpenFolder;

        [XmlElement]
        public string AiProviderName { get; set; }

        [XmlElement]
        public bool AlwaysPromptForCommitRollback { get; set; }

        [XmlElement]
        public bool AutoCommitAfterColumnFetch { get; set; }

        [XmlElement]
        public bool AutoReconnectAfterQuery { get; set; }

        [XmlElement]
        public int AutoReconnectInterval { get; set; }

        [XmlElement]
        public bool AddOneSpaceToDisplaySize { get; set; } = true;

        [XmlElement]
        public long BitmapFlags { get; set; }

        [XmlElement]
        public bool ConvertByteToStringWhenExporting { get; set; }

        [XmlElement]
        public bool AiChatEnabled { get; set; } = true;

        [XmlElement]
        public long DebugFlags { get; set; }

        [XmlElement]
        public bool AiChatTabVisible { get; set; } = true;

        [XmlElement]
        public float AiTemperature { get; set; } = 0.1f;

        [XmlElement]
        public bool DisableAutoUpdate { get; set; }

        [XmlElement]
        public bool DisableBraceMatching { get; set; }

        [XmlElement]
        public bool DisableJdbc { get; set; }

        [XmlElement]
        public bool DisplayJustFileNameInTitle { get; set; }

        /// <summary>
        /// Each entry has the form "dsn=schema" and is parsed and rebuilt by GetSchemaForDsn and
        /// SetSchemaForDns.
        /// </summary>
        [XmlElement]
        public string[] DnsSchema { get; set; }

        /// <summary>
        /// Each entry has the form "dsn=filter" and is parsed and rebuilt by GetFilterForDsn and
        /// SetFilterForDns.
        /// </summary>
        [XmlElement]
        public string[] DsnFilter { get; set; }

        [XmlElement]
        public bool DisableNews { get; set; }

        [XmlElement]
        public bool EscapeDateDuringTextImport { get; set; }

        [XmlElement]
        public string GridOutputFile { get; set; }

        [XmlElement]
        public string GridOutputFolder { get; set; }

        [XmlElement]
        public bool HideTrialMsg { get; set; }

        [XmlElement]
        public bool HideQueryRunning { get; set; }

        [XmlElement]
        public bool IgnoreBinaryFieldsWhenExportingCreateTableStmt { get; set; }

        [XmlElement]
        public int IncludeSchemaInAi { get; set; }

        [XmlElement]
        public bool LazyFetchCatalog { get; set; } = true;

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

        [XmlElement]
        public string LastFileOpenFolder
        {
            get { return _lastFileOpenFolder; }
            // A path that is not an existing directory is replaced by its parent folder, so a
            // selected file path is stored as the folder that holds it.
            set
            {
                // reset LastFileOpenFolder since OpenFileDialog won't work on a directory path
                if (!System.IO.Directory.Exists(value))
                {
                    try
                    {
                        // For C:\data\q.sql this stores C:\data. For a root path GetParent returns
                        // null, so null is stored.
                        string newPath = System.IO.Directory.GetParent(value)?.FullName;
                        _lastFileOpenFolder = newPath;
                    }
                    catch (Exception)
                    {
                        // A null value makes GetParent throw, and the value is then stored
                        // unchanged.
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
        public bool ManuallySetDbParamsDuringExport { get; set; }

        [XmlElement]
        public int MaxObjectForAiSchema { get; set; } = 150;

        /// <summary>
        /// Max tables in catalog (on demand fetch)
        /// </summary>
        [XmlElement]
        public int MaxObjectsInCatalog { get; set; } = 250;

        [XmlElement]
        public int MaxTokenForAi { get; set; } = 1000;

        [XmlElement]
        public bool PreferLabelOverNameInResultset { get; set; }

        [XmlElement]
        public int QueryResultTarget { get; set; }

        [XmlElement]
        public bool RunKeepAliveQueries { get; set; }

        [XmlElement]
        public int SizeOfSqlInt { get; set; } = 64;

        [XmlElement]
        public int SizeOfSqlSmallInt { get; set; } = 64;

        [XmlElement]
        public int SplitterDistance { get; set; }

        [XmlElement]
        public int SqlStatisticBitmap { get; set; }

        [XmlElement]
        public string TextExportFolder { get; set; }

        [XmlElement]
        public bool TreatDateTimeAsChar { get; set; }

        [XmlElement]
        public int TrialMsg { get; set; }

        /// <summary>
        /// Available in v3.33 or later. Setting this option to true to allow user to read ASCII
        /// character over 127. When it is false, the default value, D2X take advantage of UTF driver
        /// to read unicode data.
        /// </summary>
        [XmlElement]
        public bool UseAsciiCharInSqlGetData { get; set; }

        [XmlElement]
        public bool UseFormatterInSqlWizard { get; set; }

        /// <summary>
        /// Sort table/view objects in catalog (on demand fetch)
        /// </summary>
        [XmlElement]
        public bool SortTablesInCatalog { get; set; } = true;

        [XmlElement]
        public bool UseAiToDetermineOnDemandTables { get; set; } = true;

        [XmlElement]
        public int EncodingForTextExport { get; set; }


        [XmlElement]
        public bool UseCatalogInSqlColumnForDirectory { get; set; }

        /// <summary>
        /// Get schema setting for a specify
        /// </summary>
        public string GetFilterForDsn(string dsn)
        {
            // A null or empty array means no filter has been set, and the empty string stands for
            // no filter.
            if (DsnFilter == null || DsnFilter.Length == 0)
                return "";
            // Each entry is split on '=' and keyed by its first part, with the second part as the
            // value. Text after a second '=' is dropped, an entry without '=' throws, and a DSN
            // that appears twice makes ToDictionary throw.
            var dnsToSchema = DsnFilter.Select(v => v.Split('=')).ToDictionary(v => v[0], v => v[1]);

            if (dnsToSchema.TryGetValue(dsn, out var fSchema))
                return fSchema;

            return "";
        }

        public void SetFilterForDns(string dsn, string schema)
        {
            if (DsnFilter == null || DsnFilter.Length == 0)
                DsnFilter = new[] { dsn + "=" + schema };
            else
            {
                // Rebuilding the map lets an existing DSN be replaced rather than added again. For
                // example, ["A=s1"] with ("B","s2") gives entries A=s1 and B=s2, while ("A","s3")
                // gives just A=s3.
                var dnsToSchema = DsnFilter.Select(v => v.Split('=')).ToDictionary(v => v[0], v => v[1]);

                dnsToSchema[dsn] = schema;

                // The array is replaced as a whole, so the change is kept on disk only when Save
                // runs later.
                DsnFilter = dnsToSchema.Select(kv => kv.Key + "=" + kv.Value).ToArray();
            }
        }

        /// <summary>
        /// Get default schema setting for a specify
        /// </summary>
        public string GetSchemaForDsn(string dsn)
        {
            if (DnsSchema == null || DnsSchema.Length == 0)
                return "";
            // Parses entries the same way as GetFilterForDsn, but over DnsSchema.
            var dnsToSchema = DnsSchema.Select(v => v.Split('=')).ToDictionary(v => v[0], v => v[1]);

            if (dnsToSchema.TryGetValue(dsn, out var fSchema))
                return fSchema;

            return "";
        }

        public void SetSchemaForDns(string dsn, string schema)
        {
            if (DnsSchema == null || DnsSchema.Length == 0)
                DnsSchema = new[] { dsn + "=" + schema };
            else
            {
                // Replaces or adds the DSN's entry the same way as SetFilterForDns, but in
                // DnsSchema.
                var dnsToSchema = DnsSchema.Select(v => v.Split('=')).ToDictionary(v => v[0], v => v[1]);

                dnsToSchema[dsn] = schema;

                DnsSchema = dnsToSchema.Select(kv => kv.Key + "=" + kv.Value).ToArray();
            }
        }

        /// <summary>
        /// Only the first call loads. Later calls return the same object, so a change made through
        /// it is seen by every caller until Save writes it.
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
            var prefFile = System.IO.Path.Combine(App.Core.FileHelper.GetDataFolder(), "Pref.Xml");
            return prefFile;
        }

        private static void Load()
        {
            var prefFile = GetPrefFile();

            // When the current data folder has no Pref.Xml, a copy from the legacy data folder is
            // tried first, so earlier settings carry over.
            if (!System.IO.File.Exists(prefFile))
            {
                // Copy the existing one
                try
                {
                    var srcPref = System.IO.Path.Combine(App.Core.FileHelper.GetLegacyDataFolder(), "Pref.Xml");
                    if (System.IO.File.Exists(srcPref))
                    {
                        System.IO.File.Copy(srcPref, prefFile);
                    }
                }
                catch (Exception exc)
                {
                    // A failed copy is only logged, and loading continues as if no file existed.
                    App.Core.Logger.Log(App.Core.Logger.LogLevel.Error2, "Failed to copy old Pref.Xml: " + exc.Message);
                }
            }

            // Checked again because the copy above may have created the file.
            if (!System.IO.File.Exists(prefFile))
            {
                _singleton = new WinSqlPref();
                return;
            }

            // errorMsg is filled by the reader and appears in the log when the result is null.
            _singleton = (WinSqlPref) App.Core.FileHelper.ReadFromXml(prefFile, new WinSqlPref().GetType(), out string errorMsg);

            if (_singleton != null)
            {
                // For example, BitmapFlags 2 gives 2 & 1 = 0, so the flags become 3 and
                // LazyFetchCatalog is set to true. A later load then sees bit 1 and keeps the
                // user's value.
                if ((_singleton.BitmapFlags & BfLazyFetchConfigured) != BfLazyFetchConfigured)
                {
                    // This changes only the object in memory. The bit reaches Pref.Xml on the next
                    // Save.
                    _singleton.BitmapFlags |= BfLazyFetchConfigured;
                    // This is a new configuration. Set LazyFetchCatalog to default value
                    _singleton.LazyFetchCatalog = true;
                }
            }
            else
            {
                App.Core.Logger.Log(App.Core.Logger.LogLevel.Error2, "Failed to parse Pref.Xml, using default values. " + errorMsg);
                _singleton = new WinSqlPref();
            }
        }

        public bool IsAiLoggingEnabled()
        {
            // Reads the shared instance rather than this one, so GetInstance must have run before.
            // For example, BitmapFlags 3 gives 3 & 2 = 2, which means enabled.
            return (_singleton.BitmapFlags & BfLogAiRequestResponse) == BfLogAiRequestResponse;
        }

        public void SetAiLoggingEnabled(bool enabled)
        {
            if (enabled)
            {
                _singleton.BitmapFlags |= BfLogAiRequestResponse;
            }
            else
            {
                // The cast to long before ~ clears only bit 2 and keeps the upper flag bits. For
                // example, 3 becomes 1.
                _singleton.BitmapFlags &= ~(long)BfLogAiRequestResponse;
            }
        }

        public void Save()
        {
            var prefFile = GetPrefFile();

            // Writes this object, not the shared one. A non-empty message means the write failed;
            // it is logged, and the caller gets no exception.
            var errMsg = App.Core.FileHelper.WriteAsXml(this, prefFile);

            if (string.IsNullOrEmpty(errMsg))
            {
                return;
            }
            App.Core.Logger.LogError(errMsg);
        }
    }
}
