/*
 * Describes one JDBC driver as an XML-serializable record and handles getting its jar onto disk.
 * FetchDrivers asks the local server over a socket which driver classes a jar holds, and turns
 * each reply string into an entry. ResolvePath places relative jar paths under a driver folder in
 * the common documents folder. NeedsDownload, IsLocallyPresent and Download all work from that
 * location. Download fetches the jar from DownloadJar, checks it against a checksum fetched beside
 * it, then re-checks the file with NeedsDownload. The properties at the end are further names for
 * the same stored values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

#nullable disable
namespace App.Core
{
  public class ConnectionEntry
  {
    [XmlAttribute("name")]
    public string Name { get; set; }

    [XmlElement("Path")]
    public string Path { get; set; }

    [XmlElement("ClassName")]
    public string ClassName { get; set; }

    [XmlElement("DownloadLink")]
    public string DownloadLink { get; set; }

    [XmlElement("DownloadJar")]
    public string DownloadJar { get; set; }

    [XmlElement("HelpUrl")]
    public string HelpUrl { get; set; }

    [XmlElement("UrlPattern")]
    public string UrlPattern { get; set; }

    [XmlElement("CredentialsInUrl")]
    public bool CredentialsInUrl { get; set; }

    [XmlElement("Version")]
    public string Version { get; set; }

    public static List<ConnectionEntry> FetchDrivers(string driverPath, out string error)
    {
      // The port comes from configuration; message 35 carries the jar path as its only argument.
      SocketClient client = new SocketClient(global::QueryEditor.OdbcMetadataConnection.GetConfiguredPort());
      ServerMessage request = new ServerMessage(35);
      request.AddString(driverPath);
      ServerMessage response = client.Exchange(request);
      // There are three failures, and each returns null with error set: no reply at all (the
      // reason comes from the client), a reply marked as failed, and a reply whose message type
      // differs from the request's.
      if (response == null)
      {
        error = Resources2.LazyStringTable.LoadString2567() + client.GetLastError();
        return null;
      }
      if (!response.IsSuccess())
      {
        error = Resources2.LazyStringTable.LoadString2567() + response.GetErrorText();
        return null;
      }
      if (response.GetMessageType() != request.GetMessageType())
      {
        error = Resources2.LazyStringTable.LoadString2568() + response.GetErrorText();
        return null;
      }
      List<ConnectionEntry> entryList = new List<ConnectionEntry>();
      // Each reply argument is one driver as three '|'-separated fields, of which only the first
      // two are kept. For "org.x.Driver|4.2|extra", ClassName is org.x.Driver and Version is 4.2.
      // Any other field count is logged and skipped, so a reply with no valid strings gives an
      // empty list, not null.
      int count = response.GetArguments().Count;
      for (int index = 0; index < count; ++index)
      {
        string str = response.GetString(index);
        char[] chArray = new char[1]{ '|' };
        string[] strArray = str.Split(chArray);
        if (strArray.Length != 3)
        {
          Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2569() + str);
        }
        else
        {
          // Every entry gets the same Name and the requested driverPath as its Path.
          ConnectionEntry entry = new ConnectionEntry()
          {
            Name = Resources2.LazyStringTable.GetString8(),
            Path = driverPath,
            ClassName = strArray[0],
            Version = strArray[1]
          };
          entryList.Add(entry);
        }
      }
      // On success error is set too, so callers tell success by a non-null list.
      error = Resources2.LazyStringTable.GetString8();
      return entryList;
    }

    public string ResolvePath()
    {
      // Rooted paths are used as they are; other paths are joined to GetDriverDirectory.
      return System.IO.Path.IsPathRooted(this.Path) ? this.Path : System.IO.Path.Combine(this.GetDriverDirectory(), this.Path);
    }

    public string GetDriverDirectory() => System.IO.Path.Combine(FileHelper.GetCommonDocumentsFolder(), Resources2.LazyStringTable.LoadString2548());

    public bool Download(StringBuilder errors)
    {
      string path = this.ResolvePath();
      // Only a trace is written here; the download below runs in either case.
      if (!this.NeedsDownload())
        Logger.WriteLog(Logger.LogLevel.Trace, Resources2.LazyStringTable.LoadString2570() + path + Resources2.LazyStringTable.LoadString2571());
      try
      {
        // The checksum is read from a second URL built by appending a suffix to DownloadJar;
        // DownloadLink is not used here.
        string Str1 = this.DownloadJar + Resources2.LazyStringTable.LoadString2572();
        using (WebClient webClient = new WebClient())
        {
          // DownloadFile writes straight to the resolved path, replacing any file there.
          webClient.DownloadFile(this.DownloadJar, path);
          string str1 = webClient.DownloadString(Str1).Trim();
          string str2;
          using (MD5 md5 = MD5.Create())
          {
            using (FileStream fileStream = File.OpenRead(path))
            {
              byte[] hash = md5.ComputeHash(fileStream);
              // The hash is turned into hex text, passed through the Replace and lowercased. The
              // remote checksum was trimmed, and the comparison below ignores case as well.
              str2 = BitConverter.ToString(hash).Replace(Resources2.LazyStringTable.CachedText1926(), Resources2.LazyStringTable.GetString8()).ToLowerInvariant();
            }
          }
          // On a mismatch the downloaded file is deleted so it is not taken for a good jar later.
          if (!str2.Equals(str1, StringComparison.OrdinalIgnoreCase))
          {
            Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2573() + path + Resources2.LazyStringTable.LoadString2574() + str1 + Resources2.LazyStringTable.LoadString2575() + str2 + Resources2.LazyStringTable.GetString1578());
            errors?.Append(Resources2.LazyStringTable.LoadString2576());
            File.Delete(path);
            return false;
          }
        }
        // A matching checksum is not enough: if the file is still missing or under 1000 bytes, the
        // download counts as failed. For example, a 600-byte file with a matching checksum returns
        // false here.
        if (this.NeedsDownload())
        {
          Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2577() + this.DownloadJar + Resources2.LazyStringTable.LoadString2578() + this.Name + Resources2.LazyStringTable.GetString1578());
          if (errors != null)
            errors.Append(Resources2.LazyStringTable.LoadString2577() + this.DownloadJar + Resources2.LazyStringTable.LoadString2578() + this.Name + Resources2.LazyStringTable.GetString1578());
          return false;
        }
        Logger.LogMessage(Resources2.LazyStringTable.LoadString2579() + this.DownloadJar + Resources2.LazyStringTable.LoadString2578() + this.Name + Resources2.LazyStringTable.GetString1578());
        return true;
      }
      catch (Exception ex)
      {
        Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2580() + this.DownloadJar + Resources2.LazyStringTable.LoadString2578() + this.Name + Resources2.LazyStringTable.GetString1609() + ex.Message);
        if (errors != null)
          errors.Append(Resources2.LazyStringTable.LoadString2580() + this.DownloadJar + Resources2.LazyStringTable.LoadString2578() + this.Name + Resources2.LazyStringTable.GetString1609() + ex.Message);
        return false;
      }
    }

    public bool NeedsDownload()
    {
      string path = this.ResolvePath();
      FileInfo fileInfo = new FileInfo(path);
      if (!fileInfo.Exists)
        return true;
      // A file under 1000 bytes counts as missing only when there is a DownloadJar URL to fetch it
      // from. An 800-byte file with a blank DownloadJar gives false.
      return fileInfo.Length < 1000L && !string.IsNullOrWhiteSpace(this.DownloadJar);
    }

    public bool IsLocallyPresent()
    {
      // Unlike NeedsDownload, this checks only that the file exists, not its size.
      if (string.IsNullOrEmpty(this.Path))
        return false;
      if (System.IO.Path.IsPathRooted(this.Path) && File.Exists(this.Path))
        return true;
      return File.Exists(System.IO.Path.Combine(this.GetDriverDirectory(), this.Path));
    }

    // The names the JDBC manager's dialogs use for these values. The obfuscated ones follow the
    // declaration order of the properties (BLN Name, BLn Path, BLO ClassName ... BLR Version);
    // the dialogs' own names call the jar file "file", its driver classes "accounts", the URL
    // pattern "password" and CredentialsInUrl "transaction".
    [XmlIgnore] public string BLN => this.Name;
    [XmlIgnore] public string BLn => this.Path;
    [XmlIgnore] public string BLO => this.ClassName;
    [XmlIgnore] public string BLR => this.Version;
    /// <summary>
    /// Each of these reads and writes the same backing property as the stored one it names, so
    /// setting FilePath also changes Path and DriverJarFilePath. None of them is written to XML.
    /// </summary>
    [XmlIgnore] public string FilePath { get => this.Path; set => this.Path = value; }
    [XmlIgnore] public string DriverJarFilePath { get => this.Path; set => this.Path = value; }
    [XmlIgnore] public string Account { get => this.ClassName; set => this.ClassName = value; }
    [XmlIgnore] public string JdbcClassName { get => this.ClassName; set => this.ClassName = value; }
    [XmlIgnore] public string Password { get => this.UrlPattern; set => this.UrlPattern = value; }
    [XmlIgnore] public string ConnectionUrl { get => this.UrlPattern; set => this.UrlPattern = value; }
    [XmlIgnore] public string DownloadUrl { get => this.DownloadLink; set => this.DownloadLink = value; }
    [XmlIgnore] public bool UseTransaction { get => this.CredentialsInUrl; set => this.CredentialsInUrl = value; }
    [XmlIgnore] public bool NoAuthRequired => this.CredentialsInUrl;

    public string GetDriverClass() => this.ClassName;

    /// <summary>
    /// True when the driver's jar is on this machine.
    /// </summary>
    public bool G() => this.IsLocallyPresent();

    /// <summary>
    /// Both forward to FetchDrivers, so they query the server and read no file themselves.
    /// </summary>
    public static List<ConnectionEntry> LoadFromFile(string driverPath, out string error) => FetchDrivers(driverPath, out error);

    public static List<ConnectionEntry> LoadDriversFromJar(string driverPath, out string error) => FetchDrivers(driverPath, out error);
  }
}
