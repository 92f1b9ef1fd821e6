/*
 * Keeps the list of JDBC data sources, stored as XML in either the app data or the common
 * documents folder. Load chooses the folder, reads the file and remembers the choice in UseAppData
 * so that Save writes back to the same file. In between, Add, Remove and Find work on the list in
 * memory, and only Save persists their changes. Data sources are matched by Dsn, ignoring case
 * under the current culture.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

#nullable disable
namespace App.Core
{
  [XmlRoot("JdbcDataSources")]
  public class DataSourceRegistry
  {
    private List<DatabaseSettings> dataSources = new List<DatabaseSettings>();

    [XmlElement("JdbcDataSource")]
    public List<DatabaseSettings> DataSources
    {
      get => this.dataSources;
      set => this.dataSources = value;
    }

    /// <summary>
    /// This is private, so XmlSerializer leaves it out of the file; only Load sets it.
    /// </summary>
    private bool UseAppData { get; set; }

    private static string GetConfigPath(bool useAppData)
    {
      if (useAppData)
      {
        Logger.LogMessage(Resources2.LazyStringTable.LoadString2581() + FileHelper.GetAppDataFolder() + Resources2.LazyStringTable.LoadString2582());
        return Path.Combine(FileHelper.GetAppDataFolder(), Resources2.LazyStringTable.LoadString2583());
      }
      Logger.LogMessage(Resources2.LazyStringTable.LoadString2581() + FileHelper.GetCommonDocumentsFolder() + Resources2.LazyStringTable.LoadString2584());
      return Path.Combine(FileHelper.GetCommonDocumentsFolder(), Resources2.LazyStringTable.LoadString2583());
    }

    public static DataSourceRegistry Load(bool useAppData)
    {
      // With JDBC disabled the registry is empty and UseAppData stays false, so a Save from it
      // would target the common documents file.
      if (WinSQL.Config.WinSqlPref.GetInstance().DisableJdbc)
        return new DataSourceRegistry();
      // Waits for the client session to start before reading anything.
      ClientSession.GetInstance().WaitForStart();
      string path = DataSourceRegistry.GetConfigPath(useAppData);
      if (!File.Exists(path))
        return new DataSourceRegistry()
        {
          UseAppData = useAppData
        };
      try
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof (DataSourceRegistry));
        using (FileStream fileStream = new FileStream(path, FileMode.Open))
        {
          DataSourceRegistry registry = (DataSourceRegistry) xmlSerializer.Deserialize(fileStream);
          registry.UseAppData = useAppData;
          return registry;
        }
      }
      catch (System.Exception ex)
      {
        Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2585() + ex.Message);
        return new DataSourceRegistry()
        {
          UseAppData = useAppData
        };
      }
    }

    public bool AddDataSource(DatabaseSettings settings)
    {
      // A Dsn that differs only in case, such as "Sales" and "SALES", counts as a duplicate and is
      // rejected.
      if (this.FindDataSource(settings.Dsn) != null)
        return false;
      this.DataSources.Add(settings);
      return true;
    }

    public DatabaseSettings FindDataSource(string dsn)
    {
      return this.DataSources.Find((System.Predicate<DatabaseSettings>) (source => source.Dsn.Equals(dsn, System.StringComparison.CurrentCultureIgnoreCase)));
    }

    public bool RemoveDataSource(string dsn)
    {
      foreach (DatabaseSettings settings in this.DataSources)
      {
        if (settings.Dsn.Equals(dsn, System.StringComparison.CurrentCultureIgnoreCase))
        {
          // Returning right after Remove stops the foreach before the changed list is enumerated
          // again, so only the first match is removed.
          this.DataSources.Remove(settings);
          return true;
        }
      }
      return false;
    }

    public void Save()
    {
      string path = DataSourceRegistry.GetConfigPath(this.UseAppData);
      XmlSerializer xmlSerializer = new XmlSerializer(typeof (DataSourceRegistry));
      // FileMode.Create replaces any existing file at the path.
      using (FileStream fileStream = new FileStream(path, FileMode.Create))
        xmlSerializer.Serialize(fileStream, this);
      // The existence check only chooses which log line is written.
      if (!File.Exists(path))
        Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.GetString1679() + path + Resources2.LazyStringTable.LoadString2586());
      else
        Logger.LogMessage(path + Resources2.LazyStringTable.LoadString2587());
    }

    // The names the JDBC manager and the JDBC connection use: the obfuscated ones follow the
    // declaration order (a(bool) Load, a(string) RemoveDataSource, a() Save; BLr DataSources).
    [XmlIgnore] public List<DatabaseSettings> BLr => this.DataSources;
    [XmlIgnore] public List<DatabaseSettings> Entries => this.DataSources;

    public static DataSourceRegistry a(bool useAppData) => DataSourceRegistry.Load(useAppData);

    public bool a(string dsn) => this.RemoveDataSource(dsn);

    public void a() => this.Save();

    public DatabaseSettings FindByDsn(string dsn) => this.FindDataSource(dsn);
  }
}
