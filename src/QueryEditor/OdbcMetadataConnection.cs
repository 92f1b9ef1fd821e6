/*
 * Implements a database adapter that carries metadata lookups and query execution to a local agent
 * process over TCP. Each remote call builds a numbered ServerMessage, tags it with the session ID
 * chosen at connect time, sends it through a SocketClient on the port reported by ServerMonitor,
 * and usually checks that the reply echoes the request type. Catalog readers open a short-lived
 * socket and read a header of status, message, field count and a count expected to be 2. They then
 * read rows, each led by a row number, until a row number of -1, and ReadRow pads short rows.
 * Query execution keeps a socket, a result-set ID and the fetched row batch in fields that the
 * cursor methods share.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WinSQL.Config;
using WinSQL.Logic;
using WinSQL.Properties;
using App.Core;
using App.Connections;
using App.History;
using Controls;
using Dialogs2;
using Resources2;
using LogLevel = App.Core.Logger.LogLevel;

namespace QueryEditor
{
   /// <summary>
   /// Calls must come in order. ConnectWith must succeed first, because it chooses sessionId and
   /// builds connectionInfo, which GetConnectionOptions and SetTableOptions dereference.
   /// ExecuteStatement or ExecuteBundle must then open activeClient and set resultSetId. After that
   /// come GetStatusCode to load column metadata, then FetchNextRow and GetCellValue to walk rows,
   /// and finally CloseCursor, which drops the socket and zeroes the ID. Most catalog methods only
   /// need the session ID and open their own sockets.
   /// </summary>
   class OdbcMetadataConnection : DatabaseAdapter
   {


      /// <summary>
      /// Set only by SetAutoCommit and read by ReadColumns. It starts as false, so until
      /// SetAutoCommit is called, ReadColumns treats the connection as being in manual-commit mode.
      /// </summary>
      private bool autoCommit;
      /// <summary>
      /// The current batch of fetched rows. Each array holds one CellValue per result column, in
      /// column order. FetchNextRow replaces it on every network fetch, and RunQuery empties it
      /// before each query.
      /// </summary>
      private List<CellValue[]> rowBlock;
      private OdbcConnectionInfo connectionInfo;
      /// <summary>
      /// Zero-based position of the current row inside rowBlock. FetchNextRow resets it to 0 when a
      /// new batch arrives and advances it while buffered rows remain. GetCellValue reads the row
      /// at this position.
      /// </summary>
      private int rowIndex;
      /// <summary>
      /// The first integer of the latest fetch header. It is exposed through FindDateTimeType and
      /// stays 0 until a fetch succeeds.
      /// </summary>
      private int rowsInBatch;
      /// <summary>
      /// The message string from the latest fetch header, exposed through FindDecimalType.
      /// </summary>
      private string lastServerMessage;
      /// <summary>
      /// The socket kept open between an execute and CloseCursor. FetchNextRow, GetStatusCode,
      /// TryGetConnectionParts, ExecuteWithParams and ResetState use it without opening their own.
      /// CloseCursor disconnects it and sets it to null.
      /// </summary>
      private SocketClient activeClient;
      /// <summary>
      /// Result-column metadata loaded by GetStatusCode. FetchNextRow reads its Count and binary
      /// flags to decode each row, so GetStatusCode must have run for the current result set before
      /// the first fetch.
      /// </summary>
      private List<DBColumn> resultColumns;
      /// <summary>
      /// The bundle most recently passed to ExecuteBundle or ExecuteWithProgress, handed back by
      /// CreateQueryBundle.
      /// </summary>
      private QueryBundle lastQuery;
      /// <summary>
      /// Taken from the result flag of an execute reply. When it is false, GetStatusCode returns 0
      /// without asking the agent for columns.
      /// </summary>
      private bool hasResultSet;
      /// <summary>
      /// Holds the reply header of the most recent fetch request. Rows themselves are read straight
      /// from the stream after it.
      /// </summary>
      private ServerMessage lastFetchReply;
      /// <summary>
      /// Chosen at random by ConnectWith and attached to every request this class builds. Before a
      /// connect it is 0, and a reconnect replaces it with a new value.
      /// </summary>
      private long sessionId;
      /// <summary>
      /// The agent-side handle of the open result set, where 0 means none. FetchNextRow,
      /// GetStatusCode, TryGetConnectionParts and ResetState refuse to act while it is 0.
      /// CloseCursor resets it to 0 once a reply has been received.
      /// </summary>
      private long resultSetId;
      /// <summary>
      /// Row count taken from the latest execute reply and returned by GetRowCount.
      /// </summary>
      private long affectedRows;

      /// <summary>
      /// Get communication port for this virtual driver
      /// </summary>
      public static int GetConfiguredPort()
      {
         // Every SocketClient created in this class is built with the port returned here, so all
         // requests go to the same listener that ServerMonitor reports.
         return ServerMonitor.GetInstance().GetPort();
      }

      /// <summary>
      /// Read bytes from NetworkStream
      /// </summary>
      public static byte[] ReadBytes(NetworkStream stream, int count)
      {
         // Reads up to count bytes in chunks of at most 8192 and stops early when Read returns 0.
         // The result can therefore be shorter than count if the stream ends. For example, count
         // 20000 reads 8192, 8192 and then 3616 bytes.
         using (MemoryStream memory = new MemoryStream())
         {
            byte[] buffer = new byte[8192];
            int read;
            int total = 0;
            // Math.Min caps each read at the bytes still owed. Without it a read could swallow the
            // start of the next field, and every later ReadInt or ReadString on the stream would
            // be misaligned.
            while (total < count && (read = stream.Read(buffer, 0, Math.Min(buffer.Length, count - total))) > 0)
            {
               memory.Write(buffer, 0, read);
               total += read;
            }
            return memory.ToArray();
         }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public OdbcMetadataConnection()
      {
         this.CurrentState = App.Connections.AppContext.CachingMode.Disabled;
      }

      /// <summary>
      /// Close remote driver
      /// </summary>
      public override void Disconnect()
      {
         // Sends request type 4 on a fresh socket and ignores the reply. It leaves IsConnected,
         // activeClient and resultSetId untouched.
         ServerMessage request = new ServerMessage(4);

         // Adds the session ID that was generated randomly.
         request.SetSessionId(sessionId);

         SocketClient client = new SocketClient(GetConfiguredPort());
         client.Exchange(request);
      }

      public override ColumnStatusBase Commit()
      {
         // Commit, Rollback and SetAutoCommit all send request type 9 on a fresh socket and differ
         // only in the string argument added after the session ID.
         ServerMessage request = new ServerMessage(9);

         // Adds the session ID that was generated randomly.
         request.SetSessionId(sessionId);
         request.AddString(LazyStringTable.TransactionOption());

         // Instantiates a connection to client service, sends message, and receives a message.
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         // Success needs a reply that is not null and whose IsSuccess returns true. Anything else,
         // including a null reply, goes to BuildError, which turns it into a status with code -1.
         if (reply != null && reply.IsSuccess())
         {
            return new StatusResult
            {
               StatusCode = 0
            };
         }
         // The client is passed along so that BuildError can append its last transport error when
         // the reply is missing or has an unexpected shape.
         return this.BuildError(reply, client);
      }

      public override ColumnStatusBase RunSchemaQuery()
      {
         return new ObjectNameFilter();
      }

      /// <summary>
      /// Get error message
      /// </summary>
      private ColumnStatusBase BuildError(ServerMessage reply, SocketClient client)
      {
         // Checks are tried in order and all yield StatusCode -1. A null reply gives a
         // communication error plus the client's last error. Type 5 gives argument 0 as
         // DisplayName and argument 2 as Items. A reply with any arguments gives GetErrorText.
         // Anything else gives the unexpected-error text plus the client's last error.
         if (reply == null)
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = LazyStringTable.CommunicationErrorWithRemoteAgent() + client.GetLastError()
            };
         }
         // Type 5 replies carry their text in two separate arguments, so they are tested before
         // the general case that only reads GetErrorText.
         if (reply.GetMessageType() == 5)
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = reply.GetString(0),
               Items = reply.GetString(2)
            };
         }
         // Reached only by replies whose type is not 5. Even one argument is enough for
         // GetErrorText to be used instead of the generic text.
         if (reply.GetArguments() != null && reply.GetArguments().Count > 0)
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = reply.GetErrorText()
            };
         }
         return new StatusResult
         {
            StatusCode = -1,
            DisplayName = LazyStringTable.UnexpectedError() + client.GetLastError()
         };
      }

      /// <summary>
      /// Connect to database
      /// </summary>
      public override ColumnStatusBase ConnectWith(ConnParamHolder holder)
      {
         // ConnParams is stored before any check, so it reflects the holder even when the connect
         // fails.
         ConnParams = holder;
         // The registry loaded with true is searched first, and the one loaded with false only
         // when that finds nothing. When a DSN exists in both, the first registry's entry wins.
         DatabaseSettings settings = DataSourceRegistry.Load(true).FindDataSource(holder.Dsn) ?? DataSourceRegistry.Load(false).FindDataSource(holder.Dsn);
         // Bit 64 of Options lets the connect go ahead without a registered data source. The
         // FriendlyName is then sent where the data source URL would otherwise go.
         bool flag = (holder.Options & 64) == 64;
         if (flag || settings != null)
         {
            // A missing driver name is filled in from the data source. With bit 64 set and no data
            // source, nothing can supply it, so the connect fails with the unknown-database text.
            if (string.IsNullOrEmpty(holder.DriverName))
            {
               if (settings != null)
               {
                  holder.DriverName = settings.DriverName;
               }
               else
               {
                  return new StatusResult
                  {
                     StatusCode = -1,
                     DisplayName = LazyStringTable.UnknownDatabaseType() + holder.Dsn
                  };
               }
            }
            // The driver entry supplies the class name and URL pattern sent below. A name that is
            // not in DriverList ends the connect before any network call.
            ConnectionEntry entry = DriverList.Load().FindByName(holder.DriverName);
            if (entry == null)
            {
               return new StatusResult
               {
                  StatusCode = -1,
                  DisplayName = LazyStringTable.DriverNotInstalled() + holder.DriverName + LazyStringTable.PleaseChooseAnother()
               };
            }
            ServerMessage request = new ServerMessage(3);
            // A new ID is drawn on every connect and written into the field before the request is
            // built. Every later request then carries the ID of this connection.
            this.sessionId = FileHelper.NextRandom(1L, long.MaxValue);
            // Adds the session ID that was generated randomly.
            request.SetSessionId(sessionId);
            // Only when logging is not quiet and tracing is checked is a URL pattern that starts
            // with the loopback prefix replaced by the localhost value, with an error-level note
            // logged. In every other case the pattern is sent unchanged. The replacement changes
            // the entry object itself.
            if (!Logger.IsQuiet() && Logger.TraceState == CheckState2.Checked)
            {
               if (entry.UrlPattern.StartsWith(LazyStringTable.LoopbackPrefix(), StringComparison.CurrentCultureIgnoreCase))
               {
                  entry.UrlPattern = LazyStringTable.LocalhostValue();
                  Logger.Log(LogLevel.Error2, LazyStringTable.LocalhostUsedInstead());
               }
            }

            // Attempts to load driver.....
            request.AddString(entry.ClassName);

            // Adds JDBC URL
            request.AddString(entry.UrlPattern);
            // When bit 64 is clear, settings cannot be null here, because the outer test let the
            // code in only through the flag or a found data source.
            request.AddString(flag ? holder.FriendlyName : settings.Url);

            // Adds User ID
            request.AddString(holder.Uid);

            // Adds Password
            request.AddString(holder.Pwd);

            // Instantiates a connection...
            SocketClient client = new SocketClient(GetConfiguredPort());
            ServerMessage reply = client.Exchange(request);
            // These two failures return a plain ColumnStatusBase rather than a StatusResult,
            // unlike the earlier driver and data-source failures.
            if (reply == null)
            {
               return new ColumnStatusBase
               {
                  StatusCode = -1,
                  DisplayName = LazyStringTable.ConnectNoReply() + client.GetLastError()
               };
            }
            // The agent echoes the request type on success, so any other type is treated as an
            // error, and its text is both logged and returned.
            if (reply.GetMessageType() != request.GetMessageType())
            {
               Logger.Log(LazyStringTable.ConnectErrorPrefix() + reply.GetErrorText());
               return new ColumnStatusBase
               {
                  StatusCode = -1,
                  DisplayName = LazyStringTable.UnexpectedError() + reply.GetErrorText()
               };
            }
            // Connection succesfull...
            Logger.Log(LazyStringTable.ConnectionSuccessful());
            // The order matters. ReadConnectionInfo creates connectionInfo, and
            // ParseConnectionName writes into it afterwards. Failures inside ReadConnectionInfo
            // are only logged, so the connect still reports status 0.
            this.IsConnected = true;
            this.ReadConnectionInfo(holder);
            Logger.Log(LazyStringTable.RunningConnectionStringParsing());
            this.ParseConnectionName(holder);
            Logger.Log(LazyStringTable.Ok());
            return new ColumnStatusBase
            {
               StatusCode = 0
            };
         }
         else
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = LazyStringTable.NoSuchDatasourceFound()
            };
         }
      }


      /// <summary>
      /// Get catalog list
      /// </summary>
      public override List<string> ListCatalogNames()
      {
         // Sends request type 8 with the catalogs keyword and decodes each reply argument as one
         // name. Any failure is logged and returns an empty list rather than null.
         List<string> list = new List<string>();
         ServerMessage request = new ServerMessage(8);
         request.AddString(LazyStringTable.Catalogs());
         request.SetSessionId(sessionId);
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NullResultFromRemoteAgent() + client.GetLastError());
            return list;
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, client.GetLastError());
            return list;
         }
         List<byte[]> arguments = reply.GetArguments();
         for (int i = 0; i < arguments.Count; i++)
         {
            string text = reply.GetString(i);
            // Empty or null names are dropped here, while ListSchemaNames and ListTableTypes keep
            // every argument, empty ones included.
            if (!string.IsNullOrEmpty(text))
            {
               list.Add(text);
            }
         }
         return list;
      }

      /// <summary>
      /// Get schema list
      /// </summary>
      public override List<string> ListSchemaNames()
      {
         // Uses the same type 8 request as the catalog list but with the schemas keyword. Every
         // argument is kept as it is.
         List<string> list = new List<string>();
         ServerMessage request = new ServerMessage(8);
         request.AddString(LazyStringTable.Schemas());
         request.SetSessionId(sessionId);
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NullResultFromRemoteAgent() + client.GetLastError());
            return list;
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, client.GetLastError());
            return list;
         }
         List<byte[]> arguments = reply.GetArguments();
         for (int i = 0; i < arguments.Count; i++)
         {
            list.Add(reply.GetString(i));
         }
         return list;
      }

      /// <summary>
      /// Get table type list
      /// </summary>
      public override List<string> ListTableTypes()
      {
         // Uses the type 8 request with the table-types keyword and returns every decoded
         // argument, including empty ones.
         List<string> list = new List<string>();
         ServerMessage request = new ServerMessage(8);
         request.AddString(LazyStringTable.TableTypes());
         request.SetSessionId(sessionId);
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NullResultFromRemoteAgent() + client.GetLastError());
            return list;
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, client.GetLastError());
            return list;
         }
         List<byte[]> arguments = reply.GetArguments();
         for (int i = 0; i < arguments.Count; i++)
         {
            list.Add(reply.GetString(i));
         }
         return list;
      }

      /// <summary>
      /// Read driver and database capabilities from the remote agent
      /// </summary>
      private void ReadConnectionInfo(ConnParamHolder holder)
      {
         // connectionInfo is replaced by a fresh object before the request. On any failure below
         // it keeps default values and is not saved to the cache.
         this.connectionInfo = new OdbcConnectionInfo();
         // This type 8 request adds no keyword string, which is what distinguishes it from the
         // catalog, schema and table-type lists.
         ServerMessage request = new ServerMessage(8);
         request.SetSessionId(sessionId);
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NullResultFromRemoteAgent() + client.GetLastError());
            return;
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, client.GetLastError());
            return;
         }
         List<byte[]> list = reply.GetArguments();
         // The reply must carry exactly 26 arguments. Indices 17 to 19 are never read.
         if (list.Count != 26)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadNumberOfArguments());
            return;
         }
         string text = this.ArgumentAt(list, 0);
         // A driver name that differs from the one the caller gave is only logged, and the
         // caller's name is the one stored.
         if (!text.Equals(holder.DriverName, StringComparison.CurrentCultureIgnoreCase))
         {
            Logger.Log(LazyStringTable.NewConnectionDriverIs() + text + LazyStringTable.DifferentFromGivenParam() + holder.DriverName);
         }
         this.connectionInfo.DriverName = holder.DriverName;
         this.connectionInfo.DriverVersion = this.ArgumentAt(list, 1);
         this.connectionInfo.CatalogName = this.ArgumentAt(list, 2);
         this.connectionInfo.SchemaTerm = this.ArgumentAt(list, 3);
         this.connectionInfo.SchemaIsSupported = this.ArgumentAt(list, 4).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase);
         this.connectionInfo.TransactionsAreSupport = this.ArgumentAt(list, 5).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase);
         this.connectionInfo.CatalogTerm = this.ArgumentAt(list, 6);
         this.connectionInfo.CatalogIsSupported = this.ArgumentAt(list, 7).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase);
         // The three yes/no answers build a bit mask. Index 8 sets 3, index 9 adds 4 and index 10
         // adds 8. All three yes gives 15, and only 9 and 10 gives 12.
         int ojCapabilities = 0;
         if (this.ArgumentAt(list, 8).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase))
         {
            ojCapabilities = 3;
         }
         if (this.ArgumentAt(list, 9).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase))
         {
            ojCapabilities |= 4;
         }
         if (this.ArgumentAt(list, 10).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase))
         {
            ojCapabilities |= 8;
         }
         this.connectionInfo.OjCapabilities = ojCapabilities;
         // ParseInt falls back to 128, 128 and 0 when the text is not a number, including the
         // empty string that ArgumentAt returns for bad arguments.
         this.connectionInfo.MaxTableNameLength = FileHelper.ParseInt(this.ArgumentAt(list, 11), 128);
         this.connectionInfo.MaxColumnNameLength = FileHelper.ParseInt(this.ArgumentAt(list, 12), 128);
         this.connectionInfo.MaxStatementsPerConnection = FileHelper.ParseInt(this.ArgumentAt(list, 13), 0);
         // Unlike the bit mask above, these answers overwrite one another. Index 14 gives 2, index
         // 15 gives 1 and index 16 gives 4, and the last yes checked wins. When both 14 and 16 say
         // yes, the result is 4.
         int identifierCase = 0;
         if (this.ArgumentAt(list, 14).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase))
         {
            identifierCase = 2;
         }
         if (this.ArgumentAt(list, 15).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase))
         {
            identifierCase = 1;
         }
         if (this.ArgumentAt(list, 16).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase))
         {
            identifierCase = 4;
         }
         this.connectionInfo.IdentifierCase = identifierCase;
         this.connectionInfo.IdentifierQuoteChar = this.ArgumentAt(list, 20);
         this.connectionInfo.ConnectedUserName = this.ArgumentAt(list, 21);
         this.connectionInfo.DbmsVersion = this.ArgumentAt(list, 22);
         this.connectionInfo.KeyWords = this.ArgumentAt(list, 23);
         this.connectionInfo.BackendRdbmsName = this.ArgumentAt(list, 24);
         this.connectionInfo.CatalogNameSeparator = this.ArgumentAt(list, 25);
         // Both key flags are set to true whatever the driver reported. SetTableOptions reads the
         // foreign-key flag before asking for keys.
         this.connectionInfo.SupportsPrimaryKeyFunction = true;
         this.connectionInfo.SupportsForeignKeyFunction = true;
         // The cache is written only on this path, after all 26 arguments have been copied.
         DbConnectionInfo.SaveToCache(this.connectionInfo);
      }

      /// <summary>
      /// Get data types
      /// </summary>
      public override List<DBDataType> LoadDataTypes(ExportOptions options)
      {
         // Once a list has been stored, later calls return it without asking the agent. DataTypes
         // is assigned just after the reply check below, so a bad header status still leaves an
         // empty list cached.
         if (this.DataTypes != null) return this.DataTypes;
         ServerMessage request = new ServerMessage(10);
         request.SetSessionId(this.sessionId);
         SocketClient client = new SocketClient(GetConfiguredPort());
         // Connect, Send and Receive are called separately instead of Exchange because the rows
         // that follow the reply are read from this same NetworkStream after Receive returns.
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteCallTypeInfo());
            return new List<DBDataType>();
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteCallCommunicationError() + client.GetLastError());
            return new List<DBDataType>();
         }
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadPackageStatusAfterRemoteCall() + client.GetLastError());
            return new List<DBDataType>();
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            // On a type mismatch the reply's first argument carries the remote error text.
            Logger.Log(LogLevel.Error2, LazyStringTable.ErrorOnRemoteSite() + reply.GetString(0));
            return new List<DBDataType>();
         }
         this.DataTypes = new List<DBDataType>();
         // The header is read in this fixed order: status, message, field count and the count
         // compared with 2. Only a status other than 1 stops the read. Unexpected field or
         // descriptor counts are logged and reading goes on.
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadStatusCode());
            return this.DataTypes;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 18)
         {
            Logger.Log(LazyStringTable.NumFieldsIs() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NumRowsWithDtisIs() + dtiCount.ToString());
         }
         int count = 0;
         for (; ; )
         {
            // Each row starts with a long row number, and -1 marks the end of the rows. Nothing
            // bounds the loop except that marker.
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            // ReadRow consumes exactly fieldCount strings and pads short rows, so the indexes used
            // below up to 14 exist even when the agent sends fewer than 18 fields. Indices 9 and
            // 12 are never read.
            List<string> list = this.ReadRow(18, fieldCount, networkStream);
            // Texts that are missing or do not parse fall back to defaults. The type code falls
            // back to 12 before TypeCodeMapper maps it, Nullable to 2, Searchable to 3, and both
            // scales to -100. Flags count as true when they equal the yes flag ignoring case or
            // the alternate yes flag exactly.
            DBDataType dBDataType = new DBDataType
            {
               TypeName = (list[0] ?? LazyStringTable.Empty()),
               Datatype = TypeCodeMapper.MapTypeCode(FileHelper.ParseInt(list[1], 12)),
               MaxScale = FileHelper.ParseShort(list[2], -100),
               LiteralPrefix = (list[3] ?? LazyStringTable.Empty()),
               LiteralSuffix = (list[4] ?? LazyStringTable.Empty()),
               CreateParameters = (list[5] ?? LazyStringTable.Empty()),
               Nullable = FileHelper.ParseInt(list[6], 2),
               CaseSensitive = (list[7] != null && (list[7].Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) || list[7].Equals(LazyStringTable.AlternateYesFlag()))),
               Searchable = FileHelper.ParseInt(list[8], 3),
               FixedPrecisionScale = (list[10] != null && (list[10].Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) || list[10].Equals(LazyStringTable.AlternateYesFlag()))),
               AutoIncrement = (list[11] != null && (list[11].Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) || list[11].Equals(LazyStringTable.AlternateYesFlag()))),
               MinScale = FileHelper.ParseShort(list[13], -100)
            };
            // MaxScale was already set from index 2 in the initializer. This line replaces it with
            // the value parsed from index 14.
            dBDataType.MaxScale = FileHelper.ParseShort(list[14], -100);
            // Types whose mapped code is 1000 or more are logged and left out of DataTypes. They
            // are still counted, so the logged total includes skipped entries.
            if (dBDataType.Datatype >= 1000)
            {
               Logger.Log(LazyStringTable.JdbcTypeOutOfBound() + dBDataType.Datatype.ToString() + LazyStringTable.ForType() + dBDataType.TypeName + LazyStringTable.WillNotBeRegistered());
            }
            else
            {
               this.DataTypes.Add(dBDataType);
            }
            count++;
         }
         Logger.Log(LazyStringTable.NumberTypeInfosReceived() + count.ToString());
         // When export options are given, they receive the same list instance that is cached in
         // DataTypes.
         if (options != null)
         {
            options.SetDataTypes(this.DataTypes);
         }
         client.Disconnect();
         return this.DataTypes;
      }

      /// <summary>
      /// Get foreign keys for this table, imported (keys by us) and/or exported (keys to us);
      /// all foreign keys go to the table that is passed as param
      /// </summary>
      public override void SetTableOptions(TableInfo table, bool imported, bool exported)
      {
         // AddForeignKey(null) runs first on every path, including when foreign keys are
         // unsupported. It also runs before connectionInfo is dereferenced, and connectionInfo is
         // null until ConnectWith has run.
         table.AddForeignKey(null);
         if (!connectionInfo.SupportsForeignKeyFunction)
         {
            return;
         }
         // Imported keys are read before exported keys, and both land on the same table. An
         // exception from either call is logged with the table's qualified name and not rethrown,
         // so a failure in the imported read also skips the exported one.
         try
         {
            if (imported)
            {
               this.ReadForeignKeys(table, true);
            }
            if (exported)
            {
               this.ReadForeignKeys(table, false);
            }
         }
         catch (Exception ex)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.ForeignKeyGetErrorForTable() + table.QuoteQualifiedName(LazyStringTable.Empty()) + LazyStringTable.MessageSeparator() + ex.Message);
         }
      }

      /// <summary>
      /// Get fk's to us/by us
      /// </summary>
      public void ReadForeignKeys(TableInfo table, bool imported)
      {
         // Sends request type 33 with catalog, owner and table name, plus the yes flag for
         // imported keys or the no flag for exported keys. The reply is the usual header followed
         // by rows of 14 fields.
         ServerMessage request = new ServerMessage(33);
         request.SetSessionId(sessionId);
         request.AddString(table.Catalog);
         request.AddString(table.OwnerName);
         request.AddString(table.TableName);
         request.AddString(imported ? LazyStringTable.YesFlag() : LazyStringTable.NoFlag());
         SocketClient client = new SocketClient(GetConfiguredPort());
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoStreamFromRemoteAgent());
            return;
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.SendFailedToRemoteAgent() + client.GetLastError());
            return;
         }
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoReplyPackage() + client.GetLastError());
            return;
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteSiteError() + reply.GetString(0));
            return;
         }
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadReplyStatus());
            return;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 14)
         {
            Logger.Log(LazyStringTable.ForeignKeyFieldCount() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.DtiCountIs() + dtiCount.ToString());
         }
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            List<string> list = this.ReadRow(14, fieldCount, networkStream);
            FkField fkField = new FkField();
            // The row fields are read from different positions for the two directions. For
            // imported keys, fields 1 to 3 name the other table's owner, table and column, and
            // field 7 names this table's column. For exported keys, field 3 is this table's column
            // and fields 5 to 7 describe the other table.
            if (imported)
            {
               fkField.OtherTableOwner = list[1];
               fkField.OtherTableName = list[2];
               fkField.OtherFieldName = list[3];
               fkField.ThisFieldName = list[7];
            }
            else
            {
               fkField.ThisFieldName = list[3];
               fkField.OtherTableOwner = list[5];
               fkField.OtherTableName = list[6];
               fkField.OtherFieldName = list[7];
            }
            // Parent records the direction, with true for keys read as imported.
            fkField.Parent = imported;
            table.AddForeignKey(fkField);
         }
         client.Disconnect();
      }

      /// <summary>
      /// Get primary keys for this table
      /// </summary>
      public override void RefreshTable(TableInfo table)
      {
         // AddPrimaryKey(null) runs before the request, so it happens even when every later step
         // fails.
         table.AddPrimaryKey(null);
         // Sends request type 32 with catalog, owner and table. Each row should carry 6 fields:
         // field 3 is the column name, field 4 its position (default 1 when unparsable) and field
         // 5 the key name.
         ServerMessage request = new ServerMessage(32);
         request.SetSessionId(sessionId);
         request.AddString(table.Catalog);
         request.AddString(table.OwnerName);
         request.AddString(table.TableName);
         SocketClient client = new SocketClient(GetConfiguredPort());
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoStreamFromRemoteAgent());
            return;
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.SendFailedToRemoteAgent() + client.GetLastError());
            return;
         }
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoReplyPackage() + client.GetLastError());
            return;
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteSiteError() + reply.GetString(0));
            return;
         }
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadReplyStatus());
            return;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 6)
         {
            Logger.Log(LazyStringTable.PrimaryKeyFieldCount() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.DtiCountIs() + dtiCount.ToString());
         }
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            List<string> list = this.ReadRow(6, fieldCount, networkStream);
            PkField pkField = new PkField
            {
               FieldName = list[3],
               FieldNumInTable = FileHelper.ParseInt(list[4], 1),
               PkName = list[5]
            };
            table.AddPrimaryKey(pkField);
         }
         client.Disconnect();
         // The repair runs only when the preference asks for it, and only after the key rows have
         // been read and the socket closed. Every early return above skips it.
         if (AppSettings.GetInstance().GetPreferences().ShouldRepairPrimaryKeys())
         {
            this.RepairPrimaryKeys(table);
         }
      }

      /// <summary>
      /// Get parameter definitions for a selected procedure
      /// </summary>
      public override List<DbColumnInfo> ReadParameters(ProcedureInfo procedure)
      {
         // Sends request type 31 with a null catalog, the procedure's schema and its name, and
         // expects rows of 20 fields. Failures before the header return a new empty list.
         ServerMessage request = new ServerMessage(31);
         request.SetSessionId(sessionId);
         request.AddString(null);
         request.AddString(procedure.SchemaName);
         request.AddString(procedure.TableName);
         SocketClient client = new SocketClient(GetConfiguredPort());
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoStreamFromRemoteAgent());
            return new List<DbColumnInfo>();
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.SendFailedToRemoteAgent() + client.GetLastError());
            return new List<DbColumnInfo>();
         }
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoReplyPackage() + client.GetLastError());
            return new List<DbColumnInfo>();
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteSiteError() + reply.GetString(0));
            return new List<DbColumnInfo>();
         }
         List<DbColumnInfo> list = new List<DbColumnInfo>();
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadReplyStatus());
            return list;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 20)
         {
            Logger.Log(LazyStringTable.ParameterFieldCount() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.DtiCountIs() + dtiCount.ToString());
         }
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            List<string> row = this.ReadRow(20, fieldCount, networkStream);
            DbColumnInfo info = new DbColumnInfo
            {
               ColumnName = row[3]
            };
            // Field 4 is handed to ParseType, and field 5 gives the type code, which defaults to
            // 12 and is mapped by TypeCodeMapper. Fields 8, 9 and 11 default to 0 when unparsable.
            info.ParseType(row[4]);
            info.Datatype = TypeCodeMapper.MapTypeCode(FileHelper.ParseInt(row[5], 12));
            info.DatatypeName = row[6];
            info.DisplaySize = (uint)FileHelper.ParseInt(row[8], 0);
            info.Scale = FileHelper.ParseInt(row[9], 0);
            info.Nullable = FileHelper.ParseShort(row[11], 0);
            info.Remarks = row[12];
            info.DefaultValue = row[13];
            info.ColumnLabel = info.ColumnName;
            info.BaseTableName = procedure.TableName;
            // The position comes from the row number the agent sent, narrowed to ushort. It is not
            // taken from any field of the row.
            info.ColumnNumber = (ushort)rowNumber;
            info.CatalogName = LazyStringTable.Empty();
            info.Updateble = 1;
            // FindDataType links the parameter to a known type entry using both the type name and
            // the mapped code.
            info.ActualDataType = this.FindDataType(info.DatatypeName, info.Datatype);
            list.Add(info);
         }
         client.Disconnect();
         return list;
      }

      /// <summary>
      /// Get procedures for schema and name pattern
      /// </summary>
      public override List<ProcedureInfo> FindProcedures(string schemaPattern, string namePattern, ObjectFilter filter)
      {
         // A name pattern that is not null gets the wildcard suffix appended unless it already
         // ends with it. A pattern "abc" becomes "abc" plus the suffix, and a null pattern is sent
         // as null.
         if (namePattern != null && !namePattern.EndsWith(LazyStringTable.WildcardSuffix()))
         {
            namePattern += LazyStringTable.WildcardSuffix();
         }
         // Request type 15 carries a null catalog, the schema pattern and the name pattern. Rows
         // should have 9 fields.
         ServerMessage request = new ServerMessage(15);
         request.SetSessionId(sessionId);
         request.AddString(null);
         request.AddString(schemaPattern);
         request.AddString(namePattern);
         SocketClient client = new SocketClient(GetConfiguredPort());
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoStreamForProcedures());
            return new List<ProcedureInfo>();
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.SendFailedForProcedures() + client.GetLastError());
            return new List<ProcedureInfo>();
         }
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoReplyForProcedures() + client.GetLastError());
            return new List<ProcedureInfo>();
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteErrorForProcedures() + reply.GetString(0));
            return new List<ProcedureInfo>();
         }
         List<ProcedureInfo> list = new List<ProcedureInfo>();
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadReplyStatus());
            return list;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 9)
         {
            Logger.Log(LazyStringTable.ProcedureFieldCount() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.DtiCountIs() + dtiCount.ToString());
         }
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            List<string> row = this.ReadRow(9, fieldCount, networkStream);
            // Field 1 gives the schema, field 2 the name after StripTrailingFlag, and field 7 the
            // kind, which defaults to 1 when unparsable. The filter is applied after the object is
            // built, and a null filter accepts every row.
            ProcedureInfo procedure = new ProcedureInfo
            {
               SchemaName = row[1],
               TableName = this.StripTrailingFlag(row[2]),
               Mode = (ProcedureInfo.TableKind)FileHelper.ParseInt(row[7], 1)
            };
            if (filter == null || filter.Accept(procedure))
            {
               list.Add(procedure);
            }
         }
         client.Disconnect();
         return list;
      }

      /// <summary>
      /// Any exception is logged and turns into a null return rather than an empty list, so callers
      /// must handle null. The Commit result is discarded.
      /// </summary>
      public override List<DBColumn> ReadColumns(TableInfo table)
      {
         try
         {
            List<DBColumn> list = this.FetchColumns(table, null);
            // In manual commit mode this may commit through Commit after the column read,
            // when the setting asks for it.
            if (!this.autoCommit)
            {
               if (WinSqlPref.GetInstance().AutoCommitAfterColumnFetch)
               {
                  this.Commit();
               }
            }
            return list;
         }
         catch (Exception ex)
         {
            Logger.Log(LogLevel.Error2, ex.Message);
            return null;
         }
      }

      /// <summary>
      /// Get details for the columns of the table
      /// </summary>
      private List<DBColumn> FetchColumns(TableInfo table, string columnPattern)
      {
         // A column pattern that is not null is only logged. The request below always sends null
         // in its place, and ReadColumns always passes null.
         if (columnPattern != null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.GetColumnInvalidParameter());
         }
         // Request type 29 sends a null catalog, the owner, the table name and a null column
         // pattern. table.Catalog is not used here, unlike in the index and key requests.
         ServerMessage request = new ServerMessage(29);
         request.SetSessionId(sessionId);
         request.AddString(null);
         request.AddString(table.OwnerName);
         request.AddString(table.TableName);
         request.AddString(null);
         SocketClient client = new SocketClient(GetConfiguredPort());
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoStreamForColumns());
            return new List<DBColumn>();
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.SendFailedForColumns() + client.GetLastError());
            return new List<DBColumn>();
         }
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoReplyForColumns() + client.GetLastError());
            return new List<DBColumn>();
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteErrorForColumns() + reply.GetString(0));
            return new List<DBColumn>();
         }
         List<DBColumn> list = new List<DBColumn>();
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadColumnStatus());
            return list;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 24)
         {
            Logger.Log(LazyStringTable.ColumnFieldCount() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.DtiCountIs() + dtiCount.ToString());
         }
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            List<string> row = this.ReadRow(24, fieldCount, networkStream);
            // Rows should have 24 fields. Numeric fields fall back to 0, and the type code to 12
            // before mapping. AutoInc is 1 only when field 22 equals the auto-increment yes text
            // ignoring case.
            DBColumn dBColumn = new DBColumn
            {
               CatalogName = row[0],
               BaseTableName = row[2],
               ColumnName = row[3],
               Datatype = TypeCodeMapper.MapTypeCode(FileHelper.ParseInt(row[4], 12)),
               DatatypeName = row[5],
               ColumnLength = FileHelper.ParseInt(row[6], 0),
               Scale = FileHelper.ParseInt(row[8], 0),
               Nullable = (short)FileHelper.ParseInt(row[10], 0),
               Remarks = row[11],
               DefaultValue = row[12],
               OctetLength = FileHelper.ParseInt(row[15], 0),
               ColumnNumber = (ushort)FileHelper.ParseInt(row[16], 0),
               AutoInc = ((row[22] != null && row[22].Equals(LazyStringTable.AutoIncrementYes(), StringComparison.CurrentCultureIgnoreCase)) ? 1 : 0)
            };
            // These values are set locally, not read from the reply. The label copies the name,
            // the display size copies the length, Searchable is 3 and Updateble is 2.
            dBColumn.ColumnLabel = dBColumn.ColumnName;
            dBColumn.CaseSensitive = false;
            dBColumn.DisplaySize = (uint)dBColumn.ColumnLength;
            dBColumn.Searchable = 3;
            dBColumn.Updateble = 2;
            dBColumn.ActualDataType = this.FindDataType(dBColumn.DatatypeName, dBColumn.Datatype);
            list.Add(dBColumn);
         }
         client.Disconnect();
         return list;
      }

      /// <summary>
      /// Get index info for the table
      /// </summary>
      public override List<DBIndex> ReadIndexes(TableInfo table)
      {
         // A null table returns null. Every other failure returns an empty list.
         if (table == null)
         {
            return null;
         }
         // Request type 30 carries catalog, owner and table name. Rows should have 13 fields.
         ServerMessage request = new ServerMessage(30);
         request.SetSessionId(sessionId);
         request.AddString(table.Catalog);
         request.AddString(table.OwnerName);
         request.AddString(table.TableName);
         SocketClient client = new SocketClient(GetConfiguredPort());
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoStreamForIndexes());
            return new List<DBIndex>();
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.SendFailedForColumns() + client.GetLastError());
            return new List<DBIndex>();
         }
         // The list comes from the table and is created before the reply is read. Failures after
         // this point return a new empty list instead, while a bad header status returns this
         // list.
         List<DBIndex> list = table.CreateIndexList();
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoReplyForColumns() + client.GetLastError());
            return new List<DBIndex>();
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteErrorForColumns() + reply.GetString(0));
            return new List<DBIndex>();
         }
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadColumnStatus());
            return list;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 13)
         {
            Logger.Log(LazyStringTable.IndexFieldCount() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.DtiCountIs() + dtiCount.ToString());
         }
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            List<string> row = this.ReadRow(13, fieldCount, networkStream);
            DBIndex dBIndex = new DBIndex
            {
               Unique = (row[3] == null || row[3].Equals(LazyStringTable.NoFlag(), StringComparison.CurrentCultureIgnoreCase) || row[3].Equals(LazyStringTable.StatisticIndexType())),
               Name = row[5]
            };
            string indexType = row[6];
            dBIndex.ColNames = row[8];
            string sortOrder = row[9];
            // Ascending is true only when field 9 matches the ascending flag, so a missing sort
            // order counts as not ascending.
            dBIndex.Ascending = (sortOrder != null && sortOrder.Equals(LazyStringTable.AscendingFlag(), StringComparison.CurrentCultureIgnoreCase));
            dBIndex.NumUniqueValues = FileHelper.ParseLong(row[10], 0L);
            dBIndex.Pages = FileHelper.ParseInt(row[11], 0);
            dBIndex.IsPk = 0;
            // A missing index type is replaced by the default type before the comparisons below,
            // so a null never reaches Equals.
            if (indexType == null)
            {
               indexType = LazyStringTable.DefaultIndexType();
            }
            // A row of the statistic type gives the table its row count from field 10 and its
            // stored size from field 11. That row is never added as an index.
            if (indexType.Equals(LazyStringTable.StatisticIndexType()))
            {
               table.RowCount = dBIndex.NumUniqueValues;
               table.StoredSize = dBIndex.Pages;
            }
            // An index spanning several columns arrives as one row per column with the same name.
            // When FindIndex returns an index with that name, the column is appended to ColNames
            // and its quoted form to QuotedColNames. Rows A then B of one index end up as A,
            // separator, B. Rows with an empty name are skipped.
            DBIndex existing = table.FindIndex(dBIndex.Name);
            if (!string.IsNullOrEmpty(dBIndex.Name) && !indexType.Equals(LazyStringTable.StatisticIndexType()))
            {
               if (existing == null)
               {
                  list.Add(dBIndex);
               }
               else
               {
                  existing.ColNames = existing.ColNames + LazyStringTable.ColumnSeparator() + dBIndex.ColNames;
                  existing.QuotedColNames = existing.QuotedColNames + LazyStringTable.ColumnSeparator() + this.QuoteIdentifiers(dBIndex.ColNames, false);
               }
            }
         }
         client.Disconnect();
         return list;
      }

      /// <summary>
      /// Get list of tables (owner,name) for catalog, schema, name pattern and type
      /// </summary>
      public override List<TableInfo> FindTables(string catalog, string schema, string namePattern, string typePattern, ObjectFilter filter)
      {
         // Request type 14 carries catalog, schema, name pattern and type pattern. Rows should
         // have 10 fields, of which 0 to 4 are read.
         ServerMessage request = new ServerMessage(14);
         request.SetSessionId(sessionId);
         request.AddString(catalog);
         request.AddString(schema);
         request.AddString(namePattern);
         request.AddString(typePattern);
         SocketClient client = new SocketClient(GetConfiguredPort());
         NetworkStream networkStream = client.Connect();
         if (networkStream == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoStreamForColumns());
            return new List<TableInfo>();
         }
         if (!client.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.SendFailedForColumns() + client.GetLastError());
            return new List<TableInfo>();
         }
         ServerMessage reply = client.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NoReplyForColumns() + client.GetLastError());
            return new List<TableInfo>();
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.RemoteErrorForColumns() + reply.GetString(0));
            return new List<TableInfo>();
         }
         List<TableInfo> list = new List<TableInfo>(250);
         int status = ServerMessage.ReadInt(networkStream);
         string message = ServerMessage.ReadString(networkStream);
         int fieldCount = ServerMessage.ReadInt(networkStream);
         int dtiCount = ServerMessage.ReadInt(networkStream);
         if (status != 1)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.BadColumnStatus());
            return list;
         }
         if (!string.IsNullOrEmpty(message))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.MessageReceivedWithPackage() + message);
         }
         if (fieldCount != 10)
         {
            Logger.Log(LazyStringTable.TableFieldCount() + fieldCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.DtiCountIs() + dtiCount.ToString());
         }
         // A limit of 0 or less means no limit.
         int maxObjectsInCatalog = WinSqlPref.GetInstance().MaxObjectsInCatalog;
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(networkStream);
            if (rowNumber == -1L)
            {
               break;
            }
            List<string> row = this.ReadRow(10, fieldCount, networkStream);
            TableInfo item = new TableInfo
            {
               Catalog = row[0],
               OwnerName = row[1],
               TableName = row[2],
               ObjectKind = row[3],
               Remarks = row[4],
               IsParsed = true
            };
            // The limit is tested after a row has been read and against the number already
            // accepted. With a limit of 500, the 501st row is read, a warning is logged and the
            // loop ends. The rest of the rows are left unread on the stream before Disconnect.
            if (maxObjectsInCatalog > 0 && list.Count >= maxObjectsInCatalog)
            {
               Logger.Log(LogLevel.Warning, LazyStringTable.MaxObjectsReachedInCatalog() + maxObjectsInCatalog.ToString() + LazyStringTable.SchemaNameMatch() + typePattern);
               break;
            }
            if (filter == null)
            {
               list.Add(item);
            }
            else if (filter.Accept(item))
            {
               list.Add(item);
            }
         }
         // Sorting uses the default comparison of TableInfo. If it throws, the list is returned in
         // received order and the error is logged.
         if (WinSqlPref.GetInstance().SortTablesInCatalog)
         {
            try
            {
               list.Sort();
            }
            catch (Exception ex)
            {
               Logger.Log(LogLevel.Error2, LazyStringTable.TablesSortFailed() + ex.Message);
            }
         }
         client.Disconnect();
         return list;
      }

      /// <summary>
      /// Row reader helper function
      /// </summary>
      private List<string> ReadRow(int expected, int fieldCount, NetworkStream stream)
      {
         // Exactly fieldCount strings are read, whatever expected is, so the stream stays aligned
         // for the next row marker. When fieldCount is below expected, empty strings are added
         // from fieldCount through expected. Field count 15 with 18 expected gives 19 entries.
         List<string> list = new List<string>();
         for (int i = 0; i < fieldCount; i++)
         {
            string text = ServerMessage.ReadString(stream);
            list.Add(text);
         }
         if (list.Count < expected)
         {
            for (int j = fieldCount; j <= expected; j++)
            {
               list.Add(LazyStringTable.Empty());
            }
         }
         return list;
      }

      /// <summary>
      /// Apply pk's for unique indexes to make the resultset updatable
      /// </summary>
      private void RepairPrimaryKeys(TableInfo table)
      {
         // EnsureIndexes is given this adapter and yields the table's indexes. When it returns
         // null or an empty list, nothing changes.
         List<DBIndex> list = table.EnsureIndexes(this);
         if (list == null || list.Count == 0)
         {
            return;
         }
         foreach (DBIndex current in list)
         {
            if (current.Unique)
            {
               if (string.IsNullOrEmpty(current.ColNames))
               {
                  continue;
               }
               // Only unique indexes with column text are used, and the text is split on commas
               // with empty pieces dropped. For "ID, CODE", "ID" is added with position 1 and
               // "CODE" with position 2. The name is trimmed, and DueToUniqueIndex marks the key
               // as derived.
               string[] array = current.ColNames.Split(new char[]
               {
                  ','
               }, StringSplitOptions.RemoveEmptyEntries);
               for (int i = 0; i < array.Length; i++)
               {
                  // A column that the table already reports as a key field is skipped, but it
                  // still uses up its position number. The next column keeps its i + 1 value.
                  if (table.HasPrimaryKeyField(array[i]))
                  {
                     continue;
                  }
                  PkField pkField = new PkField
                  {
                     FieldName = array[i].Trim(),
                     FieldNumInTable = i + 1,
                     Sequence = i + 1,
                     PkName = current.Name
                  };
                  pkField.DueToUniqueIndex = true;
                  table.AddPrimaryKey(pkField);
               }
            }
         }
      }

      /// <summary>
      /// Get column meta data that the server fetched after the query was executed
      /// </summary>
      public override List<DBColumn> ReadResultColumns(short resultSet)
      {
         // The resultSet argument is ignored. It returns whatever the last GetStatusCode loaded,
         // which is null before any such call.
         return this.resultColumns;
      }

      /// <summary>
      /// Get driver level key/values for display
      /// </summary>
      public override NameValueCollection GetConnectionOptions()
      {
         // Every value comes from connectionInfo, which ConnectWith builds. Before a connect the
         // field is null.
         NameValueCollection nameValueCollection = new NameValueCollection();
         nameValueCollection.Add(Strings.SupportedOdbcVersion, this.connectionInfo.SupportedVersion);

         nameValueCollection.Add(Strings.DatabaseName, this.connectionInfo.CatalogName);

         nameValueCollection.Add(Strings.RDBMSName, this.connectionInfo.BackendRdbmsName);

         nameValueCollection.Add(Strings.RDBMSversion, this.connectionInfo.DbmsVersion);

         nameValueCollection.Add(Strings.JdbcDriverName, this.connectionInfo.DriverName);

         nameValueCollection.Add(Strings.JdbcDriverVersion, this.connectionInfo.DriverVersion);

         nameValueCollection.Add(Strings.UserName, this.connectionInfo.ConnectedUserName);

         nameValueCollection.Add(Strings.MaxColumnLength, this.connectionInfo.MaxColumnNameLength.ToString() ?? LazyStringTable.Empty());

         nameValueCollection.Add(Strings.MaxStmtPerConn, this.connectionInfo.MaxStatementsPerConnection.ToString() ?? LazyStringTable.Empty());

         nameValueCollection.Add(Strings.MaxTableLength, this.connectionInfo.MaxTableNameLength.ToString() ?? LazyStringTable.Empty());

         nameValueCollection.Add(Strings.ConnectionTimeout, this.connectionInfo.ConnectionTimeout.ToString() ?? LazyStringTable.Empty());

         nameValueCollection.Add(Strings.CaseSensitivity, this.connectionInfo.GetIdentifierCaseStr());

         return nameValueCollection;
      }


      private int GetFetchSize()
      {
         // FetchNextRow sends this number with every fetch request, so each network round trip
         // asks the agent for up to 100 rows.
         return 100;
      }

      /// <summary>
      /// Get current rows fetched
      /// </summary>
      public List<CellValue[]> GetRowBlocks()
      {
         return this.rowBlock;
      }

      /// <summary>
      /// Get the capabilities reported by the remote driver
      /// </summary>
      public override DbConnectionInfo GetConnectionInfo()
      {
         return this.connectionInfo;
      }

      /// <summary>
      /// Get current catalog info
      /// </summary>
      public override string GetDatabaseName()
      {
         // Request type 11 carries no argument. A failure returns the marker text from
         // GetString520 rather than throwing.
         return this.RequestValue(11, null);
      }

      /// <summary>
      /// Get rows fetched for current batch
      /// </summary>
      public int FindDateTimeType()
      {
         return this.rowsInBatch;
      }

      /// <summary>
      /// Get the full pkg/message as last returned from server after query execution
      /// </summary>
      public string FindDecimalType()
      {
         return this.lastServerMessage;
      }

      /// <summary>
      /// Get supported data sources
      /// </summary>
      public List<DataSourceEntry> GetDataSourceNames(bool userSources)
      {
         // Works only on local configuration and makes no request to the agent. A DSN is listed
         // only when its driver name appears in the set from GetDriverNames(true), and a null
         // registry yields an empty list.
         List<DataSourceEntry> list = new List<DataSourceEntry>();
         HashSet<string> hashSet = new HashSet<string>(DriverList.Load().GetDriverNames(true));
         DataSourceRegistry registry = DataSourceRegistry.Load(userSources);
         if (registry != null)
         {
            foreach (DatabaseSettings settings in registry.DataSources)
            {
               if (hashSet.Contains(settings.DriverName))
               {
                  list.Add(new DataSourceEntry(settings.Dsn, settings.DriverName, true));
               }
            }
         }
         return list;
      }

      /// <summary>
      /// Get argument text from the reply
      /// </summary>
      private string ArgumentAt(List<byte[]> arguments, int index)
      {
         // Problems return the empty string instead of throwing. A null list or null entry is
         // logged and gives the empty string. A decoded null gives the null text. Text starting
         // with the error prefix is logged and also gives the empty string.
         if (arguments == null || arguments.Count + 1 < index || arguments[index] == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.UnexpectedArgumentFromDriver() + index.ToString() + LazyStringTable.TreatedAsEmpty());
            return LazyStringTable.Empty();
         }
         string text = ServerMessage.DecodeString(arguments[index]);
         if (text == null)
         {
            return LazyStringTable.NullText();
         }
         if (text.StartsWith(LazyStringTable.ErrorPrefix()))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.UnexpectedArgumentFromDriver() + index.ToString() + LazyStringTable.WasLabel() + text);
            return LazyStringTable.Empty();
         }
         return text;
      }

      /// <summary>
      /// Null or empty input is returned as it is without a request. Other input goes out as
      /// request type 12 through RequestValue.
      /// </summary>
      public override string GetNativeSql(string name)
      {
         if (string.IsNullOrEmpty(name))
         {
            return name;
         }
         return this.RequestValue(12, name);
      }

      /// <summary>
      /// Shared by requests 11, 12 and 13. A null argument adds no string at all. The reply's first
      /// argument is returned, and on failure the GetString520 marker is returned, which
      /// ChangeDatabase compares against to detect failure.
      /// </summary>
      private string RequestValue(int method, string argument)
      {
         ServerMessage request = new ServerMessage(method);
         request.SetSessionId(sessionId);
         if (argument != null)
         {
            request.AddString(argument);
         }
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.NullResultFromRemoteAgent() + client.GetLastError());
            return LazyStringTable.GetString520();
         }
         if (reply.GetMessageType() != request.GetMessageType())
         {
            Logger.Log(LogLevel.Error2, client.GetLastError());
            return LazyStringTable.GetString520();
         }
         return reply.GetString(0);
      }

      /// <summary>
      /// Close the current result set on the remote agent
      /// </summary>
      public override ColumnStatusBase CloseCursor()
      {
         // Uses the socket that the execute left open and sends request type 16 with the current
         // result-set ID. If Send fails, the method returns before the try block, so activeClient
         // and resultSetId stay as they were.
         ServerMessage request = new ServerMessage(16);
         request.SetSessionId(sessionId);

         request.AddNumber(this.resultSetId);

         if (!this.activeClient.Send(request))
         {
            return new StatusResult
            {
               DisplayName = LazyStringTable.TcpCommunicationError(),
               StatusCode = -1
            };
         }
         ServerMessage reply = this.activeClient.Receive();
         // Once any reply or null has been received, the ID is cleared and the finally block
         // closes and drops the socket, whether the close succeeded or not.
         this.resultSetId = 0L;
         try
         {
            if (reply == null || !reply.IsSuccess())
            {
               return this.BuildError(reply, this.activeClient);
            }
            return new StatusResult
            {
               StatusCode = 0
            };
         }
         finally
         {
            this.activeClient.Disconnect();
            this.activeClient = null;
         }
      }

      /// <summary>
      /// Fetch next row from results
      /// </summary>
      public override ColumnStatusBase FetchNextRow()
      {
         // A result-set ID of 0 means no execute is open or CloseCursor already ran. The call
         // fails without touching the network.
         if (this.resultSetId == 0L)
         {
            Logger.Log(LogLevel.Info, LazyStringTable.FetchAfterResultSetClosed());
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = LazyStringTable.ResultSetIsClosed()
            };
         }
         // Buffered rows are served first. After a batch of 100 arrives, rowIndex is 0, the next
         // 99 calls only advance it to 99, and the 100th call goes back to the agent.
         if (this.rowBlock != null && rowIndex < this.rowBlock.Count - 1)
         {
            rowIndex++;
            return new StatusResult
            {
               StatusCode = 0
            };
         }
         // 18 means fetch rows 
         ServerMessage request = new ServerMessage(18);
         request.SetSessionId(sessionId);

         request.AddNumber(this.resultSetId);

         // Request type 18 carries the result-set ID followed by the batch size from GetFetchSize.
         request.AddNumber(GetFetchSize());
         if (!activeClient.Send(request))
         {
            Logger.Log(LogLevel.Info, LazyStringTable.FetchCallFailed() + activeClient.GetLastError());
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = activeClient.GetLastError()
            };
         }
         lastFetchReply = activeClient.Receive();
         if (lastFetchReply == null)
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = LazyStringTable.CommunicationErrorWithRemoteAgent() + activeClient.GetLastError()
            };
         }
         // The old batch is dropped and rowIndex reset before the success check. After a failed
         // fetch the buffer is empty, and the next call asks the agent again.
         rowBlock = new List<CellValue[]>();
         rowIndex = 0;
         if (!lastFetchReply.IsSuccess())
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = lastFetchReply.GetErrorText()
            };
         }

         // The fetch header has the same four fields as the catalog replies. A column count that
         // differs from resultColumns and a descriptor count other than 2 are only logged, and
         // decoding still follows resultColumns.
         rowsInBatch = ServerMessage.ReadInt(activeClient.GetStream());
         lastServerMessage = ServerMessage.ReadString(activeClient.GetStream());
         int columnCount = ServerMessage.ReadInt(activeClient.GetStream());
         int dtiCount = ServerMessage.ReadInt(activeClient.GetStream());
         if (columnCount != resultColumns.Count)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.ExpectedNumberOfColumns() + resultColumns.Count.ToString() + LazyStringTable.GotNumber() + columnCount.ToString());
         }
         if (dtiCount != 2)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.ExpectedDtisInFetchPackage() + dtiCount.ToString());
         }


         // Binary flags are computed once per batch from resultColumns. Their order must match the
         // column order the agent sends, because they decide how each cell is read from the
         // stream.
         int count = resultColumns.Count;
         short[] binaryFlags = new short[count];
         for (int i = 0; i < count; i++)
         {
            if (resultColumns[i].IsBinaryType())
            {
               binaryFlags[i] = 1;
            }
            else
            {
               binaryFlags[i] = 0;
            }
         }
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(activeClient.GetStream());
            if (rowNumber == -1L)
            {
               break;
            }
            CellValue[] cells = new CellValue[count];
            for (int j = 0; j < count; j++)
            {
               CellValue cell = new CellValue();
               if (binaryFlags[j] == 1)
               {
                  // A binary cell is a length followed by exactly that many bytes, read with
                  // ReadBytes so the next field stays aligned. The bytes are kept as BinaryData
                  // and also converted to text for Value.
                  int length = ServerMessage.ReadInt(activeClient.GetStream());
                  byte[] data = OdbcMetadataConnection.ReadBytes(activeClient.GetStream(), length);
                  cell.IsNull = (length == 12);
                  cell.Value = FileHelper.BytesToText(data);
                  cell.IsBinary = true;
                  cell.BinaryData = data;
               }
               else
               {
                  string text = ServerMessage.ReadString(activeClient.GetStream());
                  // A text cell is null when the string is null or equals the null marker. The
                  // marker text itself is still kept in Value.
                  cell.IsNull = (text == null || text.Equals(LazyStringTable.NullMarker()));
                  cell.Value = text;
               }
               cell.Succeeded = true;
               cells[j] = cell;
            }
            rowBlock.Add(cells);
         }
         // An empty batch returns status 100, which callers can treat as no more rows. A batch
         // with rows returns 0 and leaves rowIndex on the first row.
         if (rowBlock.Count == 0)
         {
            return new StatusResult
            {
               StatusCode = 100
            };
         }
         return new StatusResult
         {
            StatusCode = 0
         };
      }

      /// <summary>
      /// Get last query we have issued
      /// </summary>
      public override QueryBundle CreateQueryBundle()
      {
         return this.lastQuery;
      }

      /// <summary>
      /// Get column meta data for this column
      /// </summary>
      public override DBColumn GetColumnAt(ushort column)
      {
         // Without loaded metadata it returns a placeholder with type 12 and the unknown type name
         // instead of throwing.
         if (this.resultColumns == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.GetColumnBeforeNumCols());
            return new DBColumn
            {
               ColumnName = LazyStringTable.GetString520(),
               ColumnNumber = column,
               Datatype = 12,
               DatatypeName = LazyStringTable.UnknownTypeName()
            };
         }
         // Column numbers are 1-based. Column 0 or a number past the count makes the List indexer
         // throw ArgumentOutOfRangeException.
         return this.resultColumns[column - 1];
      }

      /// <summary>
      /// Get column value for this row
      /// </summary>
      public override CellValue GetCellValue(DBColumn column)
      {
         try
         {
            // Reads the current row at the column's 1-based number. Any exception, such as no
            // batch yet or an index out of range, becomes a cell whose Value holds the message
            // with the row and column.
            return this.rowBlock[rowIndex][column.ColumnNumber - 1];
         }
         catch (Exception ex)
         {
            CellValue cell = new CellValue();
            cell.Value = ex.Message + LazyStringTable.BadCellAccess() + rowIndex.ToString() + LazyStringTable.ColumnText() + column.ColumnNumber.ToString();
            return cell;
         }
      }

      /// <summary>
      /// Despite its name, it sends request type 21 for the open result set, rebuilds resultColumns
      /// and returns the column count. It returns 0 when there is no result-set ID, no result set,
      /// or a failure. On a reply error it writes the error text into status.DisplayName.
      /// </summary>
      public override short GetStatusCode(ColumnStatusBase status)
      {
         if (this.resultSetId == 0L)
         {
            Logger.Log(LogLevel.Info, LazyStringTable.NumColsAfterResultSetClosed());
            return 0;
         }
         if (!this.hasResultSet)
         {
            return 0;
         }
         // 21 means get columns for query
         ServerMessage request = new ServerMessage(21);
         request.SetSessionId(sessionId);
         request.AddNumber(this.resultSetId);
         if (!activeClient.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.UnableToGetNumColumns());
            return 0;
         }
         ServerMessage reply = activeClient.Receive();
         if (reply == null)
         {
            status.DisplayName = LazyStringTable.CommunicationErrorWithRemoteAgent() + activeClient.GetLastError();
            return 0;
         }
         if (!reply.IsSuccess())
         {
            status.DisplayName = reply.GetErrorText();
            return 0;
         }
         // Argument 0 holds the column count, and each column then takes 15 arguments in a fixed
         // order. Column 1 uses arguments 1 to 15, column 2 starts at 16 and column 3 at 31.
         int columnCount = reply.GetInt(0);
         this.resultColumns = new List<DBColumn>(columnCount);
         int index = 1;
         for (int i = 1; i <= columnCount; i++)
         {
            DBColumn dBColumn = new DBColumn();
            dBColumn.ColumnNumber = (ushort)reply.GetInt(index++);
            dBColumn.ColumnName = reply.GetString(index++);
            dBColumn.AutoInc = ((reply.GetString(index++).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase)) ? 1 : 0);
            dBColumn.BaseTableName = reply.GetString(index++);
            dBColumn.CaseSensitive = reply.GetString(index++).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase);
            dBColumn.CatalogName = reply.GetString(index++);
            dBColumn.ColumnLabel = reply.GetString(index++);
            dBColumn.ColumnLength = reply.GetInt(index++);
            // Only the type code goes through TypeCodeMapper. DisplaySize copies ColumnLength,
            // which has just been read.
            dBColumn.Datatype = TypeCodeMapper.MapTypeCode(reply.GetInt(index++));
            dBColumn.DatatypeName = reply.GetString(index++);
            dBColumn.DisplaySize = (uint)dBColumn.ColumnLength;
            dBColumn.Nullable = (short)reply.GetInt(index++);
            dBColumn.OctetLength = reply.GetInt(index++);
            dBColumn.Scale = reply.GetInt(index++);
            // In this reader a searchable yes becomes 3, while the parameter reader in
            // ExecuteWithParams turns the same answer into 1.
            dBColumn.Searchable = (reply.GetString(index++).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) ? 3 : 0);
            dBColumn.Updateble = (reply.GetString(index++).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) ? 1 : 0);
            dBColumn.ActualDataType = this.FindDataType(dBColumn.DatatypeName, dBColumn.Datatype);
            this.resultColumns.Add(dBColumn);
         }
         return (short)columnCount;
      }

      /// <summary>
      /// Get a bool saying if there are more results, a count (1 if a message came with them),
      /// an empty string and the message sent by the server
      /// </summary>
      public override bool TryGetConnectionParts(out int count, out string empty, out string message)
      {
         // With no open result set, all outputs are set to 0 or empty and false is returned
         // without a request. The same happens on a send failure, a null reply or an error reply.
         if (this.resultSetId == 0L)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.MoreResultsAfterResultSetClosed());
            count = 0;
            empty = LazyStringTable.Empty();
            message = LazyStringTable.Empty();
            return false;
         }
         ServerMessage request = new ServerMessage(22);
         request.SetSessionId(sessionId);
         request.AddNumber(this.resultSetId);
         if (!activeClient.Send(request))
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.UnableToCheckForMoreResults());
            count = 0;
            empty = LazyStringTable.Empty();
            message = LazyStringTable.Empty();
            return false;
         }
         ServerMessage reply = activeClient.Receive();
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.UnexpectedErrorCheckingMoreResults());
            count = 0;
            empty = LazyStringTable.Empty();
            message = LazyStringTable.Empty();
            return false;
         }
         if (!reply.IsSuccess())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.ErrorWhenCheckingMoreResults() + reply.GetErrorText());
            count = 0;
            empty = LazyStringTable.Empty();
            message = LazyStringTable.Empty();
            return false;
         }
         // The reply's argument 0 equal to 1 means more results follow, and argument 1 carries an
         // optional message. count is 1 only when that message is not empty, and empty is always
         // the empty string.
         int hasMore = reply.GetInt(0);
         string text = reply.GetString(1);
         if (!string.IsNullOrEmpty(text))
         {
            count = 1;
            message = text;
         }
         else
         {
            count = 0;
            message = LazyStringTable.Empty();
         }
         empty = LazyStringTable.Empty();
         return hasMore == 1;
      }

      /// <summary>
      /// Set meta data
      /// </summary>
      public override void SetColumns(List<DBColumn> columns)
      {
      }

      /// <summary>
      /// Execute command and return number of rows involved. parameters may be null
      /// </summary>
      public override ColumnStatusBase ExecuteStatement(string sql, List<DbColumnInfo> parameters, bool q = true)
      {
         // Without a connection it returns an ObjectNameFilter carrying the not-connected text,
         // not a StatusResult.
         if (!this.IsConnected)
         {
            return new ObjectNameFilter(LazyStringTable.NotConnected());
         }
         // Request type 24 carries the SQL, the parameter count (0 for null) and then one byte
         // blob per parameter in list order.
         ServerMessage request = new ServerMessage(24);
         request.SetSessionId(sessionId);
         request.AddString(sql);
         if (parameters == null)
         {
            request.AddNumber(0);
         }
         else
         {
            request.AddNumber(parameters.Count);
            foreach (DbColumnInfo current in parameters)
            {
               request.AddBytes(current.ToBytes());
            }
         }
         // A new socket is stored in activeClient, and the later cursor calls reuse it. The
         // Connect result is not checked, so a failed connect shows up as a Send failure.
         this.activeClient = new SocketClient(GetConfiguredPort());

         // Opens a connection...
         this.activeClient.Connect();

         if (!this.activeClient.Send(request))
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = this.activeClient.GetLastError()
            };
         }
         ServerMessage reply = this.activeClient.Receive();
         if (reply == null || !reply.IsSuccess())
         {
            return this.BuildError(reply, this.activeClient);
         }
         // The reply's arguments 0 to 3 hold the result-set ID, the result flag, the affected rows
         // and a message. Unlike RunQuery, a message here does not raise the status to 1.
         this.resultSetId = reply.GetLong(0);
         this.hasResultSet = (reply.GetInt(1) == 1);
         this.affectedRows = reply.GetLong(2);
         ColumnStatusBase result = new StatusResult
         {
            StatusCode = 0,
            ShortName = reply.GetString(3)
         };
         return result;
      }

      public override long GetRowCount(ColumnStatusBase status)
      {
         return this.affectedRows;
      }

      /// <summary>
      /// Execute procedure call and return parameter objects and bind to parameters, may be null
      /// </summary>
      public override ColumnStatusBase ExecuteWithParams(IResultSet resultSet, List<DbColumnInfo> parameters)
      {
         if (!this.IsConnected)
         {
            return new ObjectNameFilter(LazyStringTable.NotConnected());
         }
         // Request type 26 reuses the current result-set ID and activeClient, so it depends on an
         // earlier execute on this connection.
         ServerMessage request = new ServerMessage(26);
         request.SetSessionId(sessionId);
         request.AddNumber(this.resultSetId);
         if (parameters == null)
         {
            request.AddNumber(0);
         }
         else
         {
            request.AddNumber(parameters.Count);
            foreach (DbColumnInfo current in parameters)
            {
               request.AddBytes(current.ToBytes());
            }
         }

         if (!activeClient.Send(request))
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = activeClient.GetLastError()
            };
         }
         ServerMessage reply = activeClient.Receive();
         if (reply == null || !reply.IsSuccess())
         {
            return this.BuildError(reply, this.activeClient);
         }
         ColumnStatusBase result = new StatusResult
         {
            StatusCode = 0,
            ShortName = reply.GetString(3)
         };
         // This reply has a different layout from the execute replies: 0 is the result-set flag, 1
         // the affected rows, 2 the parameter count and 3 the message. Parameter blobs follow
         // from index 4.
         this.hasResultSet = (reply.GetInt(0) == 1);
         this.affectedRows = reply.GetLong(1);
         int parameterCount = reply.GetInt(2);
         // When the agent reports a different parameter count, the call returns after logging. No
         // handles are copied and the result rows that follow stay unread on the stream.
         if (parameters != null && parameterCount != parameters.Count)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.OutParamCountDiffers() + parameterCount.ToString() + LazyStringTable.ParamCountLabel() + parameters.Count.ToString());
            return result;
         }
         if (parameterCount > 0)
         {
            for (int i = 0; i < parameterCount; i++)
            {
               // Parameter blobs start at argument 4 and are matched to parameters by position.
               // Handles are copied only for output, input-output, return-value and result-column
               // kinds.
               byte[] array = reply.GetArguments()[i + 4];
               DbColumnInfo info = new DbColumnInfo(array);
               if (!(info.ColumnType != ColumnType.Output && info.ColumnType != ColumnType.InputOutput && info.ColumnType != ColumnType.ReturnValue) || info.ColumnType == ColumnType.ResultColumn)
               {
                  if (parameters != null)
                  {
                     parameters[i].Handle = info.Handle;
                  }
               }
            }
         }
         if (!this.hasResultSet)
         {
            return result;
         }
         // A result set follows inline on the stream: a count, a message, a column count and a
         // descriptor count. Full column descriptors are read only when that last count is 1.
         // Otherwise blank columns are created.
         int resultCount = ServerMessage.ReadInt(this.activeClient.GetStream());
         string text = ServerMessage.ReadString(this.activeClient.GetStream());
         int columnCount = ServerMessage.ReadInt(this.activeClient.GetStream());
         int dtiCount = ServerMessage.ReadInt(this.activeClient.GetStream());
         List<DBColumn> list = new List<DBColumn>();
         if (dtiCount == 1)
         {
            for (int j = 0; j < columnCount; j++)
            {
               DBColumn dBColumn = new DBColumn();
               list.Add(dBColumn);
               dBColumn.ColumnLabel = ServerMessage.ReadString(this.activeClient.GetStream());
               dBColumn.ColumnName = ServerMessage.ReadString(this.activeClient.GetStream());
               dBColumn.DisplaySize = (uint)ServerMessage.ReadInt(this.activeClient.GetStream());
               // The type code is stored as received, without TypeCodeMapper. Two integers are
               // read next, and the second one ends up in Scale, so both reads are needed to keep
               // the stream aligned.
               dBColumn.Datatype = ServerMessage.ReadInt(this.activeClient.GetStream());
               dBColumn.DatatypeName = ServerMessage.ReadString(this.activeClient.GetStream());
               dBColumn.Scale = ServerMessage.ReadInt(this.activeClient.GetStream());
               dBColumn.Scale = ServerMessage.ReadInt(this.activeClient.GetStream());
               dBColumn.BaseTableName = ServerMessage.ReadString(this.activeClient.GetStream());
               dBColumn.AutoInc = (ServerMessage.ReadString(this.activeClient.GetStream()).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) ? 1 : 0);
               dBColumn.CaseSensitive = ServerMessage.ReadString(this.activeClient.GetStream()).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase);
               dBColumn.Nullable = (short)(ServerMessage.ReadString(this.activeClient.GetStream()).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) ? 1 : 0);
               dBColumn.Searchable = (ServerMessage.ReadString(this.activeClient.GetStream()).Equals(LazyStringTable.YesFlag(), StringComparison.CurrentCultureIgnoreCase) ? 1 : 0);
            }
         }
         else
         {
            for (int j = 0; j < columnCount; j++)
            {
               list.Add(new DBColumn());
            }
         }
         // The result set is sized and given its columns before the rows arrive, and each header
         // uses the column label at a zero-based index.
         resultSet.Initialize(columnCount);
         resultSet.SetColumns(list);
         if (columnCount > 0)
         {
            for (int k = 0; k < columnCount; k++)
            {
               resultSet.SetHeader(list[k].ColumnLabel, (ushort)k);
            }
         }
         Logger.Log(LazyStringTable.ResultsInAnotherResultSet() + resultCount.ToString() + LazyStringTable.MessageLabel() + text);
         for (; ; )
         {
            long rowNumber = ServerMessage.ReadLong(this.activeClient.GetStream());
            // Any row number of -1 or below ends the rows. Row numbers are 1-based, so row 1 is
            // stored at index 0, and each row carries columnCount strings.
            if (rowNumber <= -1L)
            {
               break;
            }
            for (int l = 0; l < columnCount; l++)
            {
               string value = ServerMessage.ReadString(this.activeClient.GetStream());
               resultSet.SetCell(l, (int)rowNumber - 1, value);
            }
         }
         return result;
      }

      /// <summary>
      /// Execute query and return resultset, may throw timeoutexception
      /// </summary>
      public override ColumnStatusBase ExecuteBundle(QueryBundle bundle)
      {
         // The bundle is recorded before the connection check, so CreateQueryBundle returns it
         // even when nothing was executed.
         this.lastQuery = bundle;
         if (!this.IsConnected)
         {
            return new ObjectNameFilter(LazyStringTable.NotConnected());
         }
         return this.RunQuery(bundle.ScriptWithoutParams, bundle.MaxRows);
      }

      /// <summary>
      /// Helper function for ExecuteQuery
      /// </summary>
      private ColumnStatusBase RunQuery(string sql, int maxRows)
      {
         // Emptying the buffer makes the first FetchNextRow go to the agent instead of serving
         // rows left over from an earlier query.
         this.rowBlock = new List<CellValue[]>();
         // Request type 27 carries the SQL text and the row limit.
         ServerMessage request = new ServerMessage(27);
         request.SetSessionId(sessionId);
         request.AddString(sql);
         request.AddNumber(maxRows);
         this.activeClient = new SocketClient(GetConfiguredPort());

         // Opens a connection to remote service...
         this.activeClient.Connect();

         // When the socket did not connect and the client session is not registered, the
         // registration error is returned. When it is registered, execution goes on and the Send
         // below reports the failure.
         if (!this.activeClient.IsConnected())
         {
            if (!ClientSession.GetInstance().IsRegistered())
            {
               return new StatusResult()
               {
                  StatusCode = -1,
                  DisplayName = LazyStringTable.UnsupportedRegistration()
               };
            }
         }

         if (!this.activeClient.Send(request))
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = this.activeClient.GetLastError()
            };
         }
         ServerMessage reply = this.activeClient.Receive();
         if (reply == null || !reply.IsSuccess())
         {
            return this.BuildError(reply, this.activeClient);
         }
         ColumnStatusBase result = new StatusResult
         {
            StatusCode = 0,
            ShortName = reply.GetString(3)
         };
         // The reply's arguments 0 to 2 set the result-set ID, the result flag and the affected
         // rows that the cursor methods and GetRowCount use.
         this.resultSetId = reply.GetLong(0);
         this.hasResultSet = (reply.GetInt(1) == 1);
         this.affectedRows = reply.GetLong(2);
         string warning = reply.GetString(3);
         // A non-empty message in argument 3 raises the status from 0 to 1 and keeps the message
         // in ShortName.
         if (!string.IsNullOrEmpty(warning))
         {
            result.StatusCode = 1;
            result.ShortName = warning;
         }
         return result;
      }

      /// <summary>
      /// Helper function for external manual query execution
      /// </summary>
      public override ColumnStatusBase ExecuteWithProgress(QueryBundle bundle, bool execute, out int outcome, bool format, ExecuteCallback callback, Control control)
      {
         this.lastQuery = bundle;
         string text = bundle.ScriptWithoutParams;
         // Formatting, when asked for, is applied to the SQL only. lastQuery still holds the
         // bundle with its original text.
         if (format)
         {
            text = SqlFormatter.GetInstance().Format(text, true);
         }
         StatusResult result;
         // When execute is false, no request is sent and a status of 0 is used, so the callback
         // follows the same first branch as a successful run.
         if (execute)
         {
            result = (StatusResult)this.RunQuery(text, bundle.MaxRows);
         }
         else
         {
            result = new StatusResult(0);
         }
         // The branches are tested in order and each sets outcome and fires the callback once.
         // Acceptable gives 0, status 99 gives 3, a non-empty ShortName gives 1 with both texts,
         // status 100 gives 4, and anything else gives 2. A status of 99 with a message still
         // yields 3.
         if (result.IsAcceptable(true))
         {
            outcome = 0;
            if (control != null)
            {
               // When a control is given, the callback is run through Control.Invoke, which blocks
               // until it runs on that control's UI thread. Without a control it is called
               // directly on the current thread.
               control.Invoke(callback, new object[]
               {
                  0,
                  LazyStringTable.Empty(),
                  LazyStringTable.Empty()
               });
            }
            else
            {
               callback(0, LazyStringTable.Empty(), LazyStringTable.Empty());
            }
         }
         else if (result.StatusCode == 99)
         {
            outcome = 3;
            if (control != null)
            {
               control.Invoke(callback, new object[]
               {
                  1,
                  LazyStringTable.Empty(),
                  LazyStringTable.Empty()
               });
            }
            else
            {
               callback(1, LazyStringTable.Empty(), LazyStringTable.Empty());
            }
         }
         else if (!string.IsNullOrEmpty(result.ShortName))
         {
            outcome = 1;
            if (control != null)
            {
               control.Invoke(callback, new object[]
               {
                  1,
                  result.DisplayName,
                  result.GetShortName()
               });
            }
            else
            {
               callback(1, result.DisplayName, result.GetShortName());
            }
         }
         else if (result.StatusCode == 100)
         {
            outcome = 4;
            if (control != null)
            {
               control.Invoke(callback, new object[]
               {
                  1,
                  LazyStringTable.Empty(),
                  LazyStringTable.Empty()
               });
            }
            else
            {
               callback(1, LazyStringTable.Empty(), LazyStringTable.Empty());
            }
         }
         else
         {
            // In the final branch the callback code is 100 when the result contains the general
            // warning item and 2 otherwise. The outcome stays 2 in both cases.
            outcome = 2;
            Logger.Log(LogLevel.Error2, result.DisplayName);
            if (control != null)
            {
               control.Invoke(callback, new object[]
               {
                  result.ContainsItem(LazyStringTable.GeneralWarning()) ? 100 : 2,
                  result.DisplayName,
                  result.GetShortName()
               });
            }
            else
            {
               callback(result.ContainsItem(LazyStringTable.GeneralWarning()) ? 100 : 2, result.GetDisplayName(), result.GetShortName());
            }
         }
         return result;
      }

      public override ColumnStatusBase Rollback()
      {
         // Instantiates a connection...
         ServerMessage request = new ServerMessage(9);
         request.SetSessionId(sessionId);
         // This is the same type 9 request that Commit and SetAutoCommit send, sent on its own
         // socket. Only this string option distinguishes the three calls.
         request.AddString(LazyStringTable.CommitOption());
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         if (reply == null || !reply.IsSuccess())
         {
            return this.BuildError(reply, client);
         }
         return new StatusResult
         {
            StatusCode = 0
         };
      }

      public override ColumnStatusBase SetAutoCommit(bool enabled)
      {
         // The flag is updated before the request, so it holds the requested mode even when the
         // agent call fails.
         this.autoCommit = enabled;
         // Instantiates a connection...
         ServerMessage request = new ServerMessage(9);
         request.SetSessionId(sessionId);
         // The string sent depends only on enabled, and the agent gets the same type 9 request
         // used for commit and rollback.
         request.AddString(enabled ? LazyStringTable.AscendingFlag() : LazyStringTable.AutoCommitOffFlag());
         SocketClient client = new SocketClient(GetConfiguredPort());
         ServerMessage reply = client.Exchange(request);
         if (reply == null || !reply.IsSuccess())
         {
            return this.BuildError(reply, client);
         }
         return new StatusResult
         {
            StatusCode = 0
         };
      }

      public override ColumnStatusBase ChangeDatabase(string script)
      {
         // Request type 13 carries the script. Failure is detected only by comparing the returned
         // text with the marker that RequestValue returns on errors.
         string value = this.RequestValue(13, script);
         if (value.Equals(LazyStringTable.GetString520()))
         {
            return new StatusResult
            {
               StatusCode = -1,
               DisplayName = LazyStringTable.UnableToExecuteScript()
            };
         }
         return new StatusResult
         {
            StatusCode = 0
         };
      }

      /// <summary>
      /// Parses connectionstring to check for profile name (DSN={xyz} in connectioninfostring
      /// </summary>
      private void ParseConnectionName(ConnParamHolder holder)
      {
         // The default name is kept when nothing below matches.
         string text = LazyStringTable.DefaultConnectionName();
         // When bit 8 of Options is set, the connection string is split on ';' and each piece on
         // '='. The first piece with exactly two parts, a non-empty value and one of the four keys
         // (ignoring case) supplies the name. A piece like "a=b=c" has three parts and is skipped.
         if ((holder.Options & 8) == 8)
         {
            string[] array = holder.ConnectionString.Split(new char[]
            {
               ';'
            });
            string[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
               string pair = array2[i];
               string[] parts = pair.Split(new char[]
               {
                  '='
               });
               if (parts.Length == 2 && !string.IsNullOrEmpty(parts[1]))
               {
                  string key = parts[0];
                  if (key.Equals(LazyStringTable.DsnKey(), StringComparison.OrdinalIgnoreCase) || key.Equals(LazyStringTable.ConnectionNameKey(), StringComparison.OrdinalIgnoreCase) || key.Equals(LazyStringTable.ProfileKey(), StringComparison.OrdinalIgnoreCase) || key.Equals(LazyStringTable.DataSourceKey(), StringComparison.OrdinalIgnoreCase))
                  {
                     text = parts[1];
                     break;
                  }
               }
            }
         }
         else
         {
            // Without bit 8 the DSN is used directly, even if it is empty.
            text = holder.Dsn;
         }
         // The name is stored only when ReadConnectionInfo has created connectionInfo, so calling
         // this earlier has no visible effect.
         if (this.connectionInfo != null)
         {
            this.connectionInfo.FormattedConnectionName = text;
         }
      }

      /// <summary>
      /// Cancel an ongoing execute
      /// </summary>
      protected override void ResetState()
      {
         // Cancelling needs an open result-set ID. Without one the call only logs.
         if (this.resultSetId == 0L)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.CancelWithNoResultSet());
            return;
         }
         ServerMessage request = new ServerMessage(34);
         request.SetSessionId(sessionId);

         request.AddNumber(this.resultSetId);

         // Request type 34 with the result-set ID goes through the execute socket in activeClient.
         // The outcome is only logged, and resultSetId and activeClient are left as they were.
         ServerMessage reply = this.activeClient.Exchange(request);
         if (reply == null)
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.UnknownCancelError());
            return;
         }
         if (!reply.IsSuccess())
         {
            Logger.Log(LogLevel.Error2, LazyStringTable.ErrorCanceling() + reply.GetErrorText());
         }
      }
   }
}
