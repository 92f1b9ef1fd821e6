/*
 * Keeps the user's preferences as one shared instance that is serialized to a file named
 * WinSQL.pref in the data directory. GetInstance loads it on first use. A missing file is first
 * seeded by copying a template from the installation directory, and a file that is still missing
 * or cannot be read leaves a default-constructed instance. Save writes the object back to the same
 * path. Several on/off options are packed as bits into BitmapFlags, and per-DSN filters and
 * schemas are kept as arrays of "dsn=value" strings that the helper methods rebuild into a
 * dictionary on every call.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using WinSQL.Logic;

namespace WinSQL.Config;

[Serializable]
public class WinSqlPref
{
    public const int DfSqlGetData = 0x0001;
    /// <summary>
    /// Single-bit masks within BitmapFlags; because the bits are distinct, each option can be
    /// tested with &amp; and set or cleared without touching the others.
    /// </summary>
    public const int BfLazyFetchConfigured = 0x000001;
    public const int BfLogAiRequestResponse = 0x000002;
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
    public long BitmapFlags { get; set; }

    [XmlElement]
    public bool ConvertByteToStringWhenExporting { get; set; }

    [XmlElement]
    public long DebugFlags { get; set; }

    [XmlElement]
    public bool DisableAutoUpdate { get; set; }

    [XmlElement]
    public bool DisableBraceMatching { get; set; }

    [XmlElement]
    public bool DisableJdbc { get; set; }

    [XmlElement]
    public bool DisplayJustFileNameInTitle { get; set; }

    [XmlElement]
    public string[] DnsSchema { get; set; }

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
        get => _lastFileOpenFolder;

        set
        {
            if (Directory.Exists(value)) _lastFileOpenFolder = value;
            else
            {
                try
                {
                    // Used when the value is not an existing folder, such as a file path:
                    // "C:\Data\q.sql" becomes "C:\Data". GetParent does not check that the parent
                    // exists, and it returns null for a root, which then stores null.
                    var parent = Directory.GetParent(value);
                    _lastFileOpenFolder = parent?.FullName;
                }
                catch (Exception)
                {
                    // If GetParent throws, for example on an empty string, the value is kept
                    // unchanged.
                    _lastFileOpenFolder = value;
                }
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
    public bool PreferLabelOverNameInResultset { get; set; }

    [XmlElement]
    public int QueryResultTarget { get; set; }

    [XmlElement]
    public bool RunKeepAliveQueries { get; set; }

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

    [XmlElement]
    public bool UseAsciiCharInSqlGetData { get; set; }

    [XmlElement]
    public bool UseFormatterInSqlWizard { get; set; }

    [XmlElement]
    public int EncodingForTextExport { get; set; }

    [XmlElement]
    public bool UseCatalogInSqlColumnForDirectory { get; set; }

    /// <summary>
    /// The initializers below give the values of a newly constructed instance, which is what Load
    /// falls back to when no file can be read.
    /// </summary>
    [XmlElement]
    public bool AddOneSpaceToDisplaySize { get; set; } = true;

    [XmlElement]
    public bool AiChatEnabled { get; set; } = true;

    [XmlElement]
    public bool AiChatTabVisible { get; set; } = true;

    [XmlElement]
    public float AiTemperature { get; set; } = 0.1f;

    [XmlElement]
    public bool LazyFetchCatalog { get; set; } = true;

    [XmlElement]
    public int MaxObjectForAiSchema { get; set; } = 150;

    [XmlElement]
    public int MaxObjectsInCatalog { get; set; } = 250;

    [XmlElement]
    public int MaxTokenForAi { get; set; } = 1000;

    [XmlElement]
    public int SizeOfSqlInt { get; set; } = 64;

    [XmlElement]
    public int SizeOfSqlSmallInt { get; set; } = 64;

    [XmlElement]
    public bool SortTablesInCatalog { get; set; } = true;

    [XmlElement]
    public bool UseAiToDetermineOnDemandTables { get; set; } = true;

    public string GetFilterForDsn(string dsn)
    {
        // With no stored filters, whether the array is null or empty, the result is an empty
        // string rather than null.
        if (DsnFilter == null || (DsnFilter.Length == 0))
            return "";
        // Each entry is split at '=' and its first two parts become the key and the value; the
        // dictionary is rebuilt on every call, and ToDictionary throws if a DSN appears twice.
        var dict = DsnFilter.Select(l => l.Split('=')).ToDictionary(a => a[0], a => a[1]);
        if (dict.TryGetValue(dsn, out var filter))
            return filter;
        return "";
    }

    public void SetFilterForDns(string dsn, string schema)
    {
        if (DsnFilter == null || (DsnFilter.Length == 0))
        {
            DsnFilter = new string[1];
            DsnFilter[0] = dsn + "=" + schema;
        }
        else
        {
            // Rebuilding through a dictionary adds a new DSN or replaces an existing one, so each
            // DSN is stored once. With ["A=dbo"], setting B to "sales" gives two entries, and
            // setting A to "x" then replaces "A=dbo" with "A=x".
            var dict = DsnFilter.Select(l => l.Split('=')).ToDictionary(a => a[0], a => a[1]);
            dict[dsn] = schema;
            DsnFilter = dict.Select(kvp => kvp.Key + "=" + kvp.Value).ToArray();
        }
    }

    public string GetSchemaForDsn(string dsn)
    {
        if (DnsSchema == null || (DnsSchema.Length == 0))
            return "";
        // Uses the same parsing as GetFilterForDsn, applied to DnsSchema; an unknown DSN gives an
        // empty string.
        var dict = DnsSchema.Select(l => l.Split('=')).ToDictionary(a => a[0], a => a[1]);
        if (dict.TryGetValue(dsn, out var schema))
            return schema;
        return "";
    }

    public void SetSchemaForDns(string dsn, string schema)
    {
        if (DnsSchema == null || (DnsSchema.Length == 0))
        {
            DnsSchema = new string[1];
            DnsSchema[0] = dsn + "=" + schema;
        }
        else
        {
            var dict = DnsSchema.Select(l => l.Split('=')).ToDictionary(a => a[0], a => a[1]);
            dict[dsn] = schema;
            DnsSchema = dict.Select(kvp => kvp.Key + "=" + kvp.Value).ToArray();
        }
    }

    /// <summary>
    /// Loads the preferences on the first call and returns the same object on later calls, so all
    /// callers share and modify this one instance.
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
        var prefFile = Path.Combine(ValsaTor.GetDataDirectory(), "WinSQL.pref");
        return prefFile;
    }

    /// <summary>
    /// The order matters. The file is seeded from the template only if it is absent, defaults are
    /// used if there is still no file, and otherwise the file is deserialized, with defaults used
    /// if that fails.
    /// </summary>
    private static void Load()
    {
        var prefFile = GetPrefFile();
        if (!File.Exists(prefFile))
        {
            try
            {
                var tmplFile = Path.Combine(ValsaTor.GetInstallationDir(), "WinSQL.pref.tmpl");
                if (File.Exists(tmplFile))
                {
                    // Copying only happens when no pref file exists, so an existing user file is
                    // never overwritten; a failed copy is logged and loading continues.
                    File.Copy(tmplFile, prefFile);
                }
            }
            catch (Exception ex)
            {
                Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to set template file. Error: " + ex.Message);
            }
        }

        // Checked again because the template may be missing or the copy may have failed; in that
        // case defaults are used without logging.
        if (!File.Exists(prefFile))
        {
            _singleton = new WinSqlPref();
            return;
        }

        // A null result means deserialization failed, and the reason comes back in error.
        _singleton = (WinSqlPref)ValsaTor.DeserializeObjectFromFile(prefFile, new WinSqlPref().GetType(), out var error);
        if (_singleton != null)
        {
            // If lazy catalogs are not yet configured, force to be TRUE. This way 
            // a SQL Server connection will be able to check lazy fetch capability.
            // If a server is not capable, it will be set to false at that time.
            // This is one time configuration.
            if ((_singleton.BitmapFlags & BfLazyFetchConfigured) != BfLazyFetchConfigured)
            {
                _singleton.BitmapFlags |= BfLazyFetchConfigured;
                _singleton.LazyFetchCatalog = true;
            }

            return;
        }

        Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to load WinSQL.pref file. " + error);
        _singleton = new WinSqlPref();
    }

    /// <summary>
    /// Reads the shared instance rather than this one, so GetInstance must already have loaded it.
    /// </summary>
    public bool IsAiLoggingEnabled()
    {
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
            // Clears only this bit by masking with its complement, leaving the other BitmapFlags
            // bits as they were.
            _singleton.BitmapFlags &= ~BfLogAiRequestResponse;
        }
    }

    /// <summary>
    /// Serializes this object to the pref file. An empty or null result means success, and any
    /// other text is shown to the user as an error.
    /// </summary>
    public void Save()
    {
        var tmp = ValsaTor.SerializeObjectToFile(this, GetPrefFile());
        if (string.IsNullOrEmpty(tmp))
            return;
        Glob.ShowError(tmp);
    }
}
