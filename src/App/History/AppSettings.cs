/*
 * Loads, holds and writes back one settings file through a single shared AppSettings object. The
 * first GetInstance call runs the constructor. It tries to make sure a non-empty file exists in
 * the application data folder, either by copying one from the process directory or by seeding one
 * with Init, then parses it into settingsDocument and fills the FontSpec held in preferences
 * through LoadPreferences. Later reads go either to the document (connection, window, flag and
 * mail values) or to that one FontSpec object. Save copies the FontSpec back into the document
 * through WriteValues before calling the document's b(). The short members at the end forward to
 * these methods under other names.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Styling;
using System.Drawing;
using App.Core;
using Resources2;

namespace App.History
{
	/// <summary>
	/// This class can be used to maintain settings for an application. Settings can be maintained on the Machine or User level.
	/// Each of the methods of the class can be used to persist specific settings during the execution of the application.
	/// </summary>
	///
	internal class AppSettings
	{
		/// <summary>
		/// Stays null until the first GetInstance call, then holds the one object that every alias,
		/// such as Current, Instance and A, returns. If the constructor throws, the assignment
		/// never happens, so the next call tries construction again.
		/// </summary>
		private static AppSettings instance;

		/// <summary>
		/// Spcifies the main section in the config file that is to be used to perisit application settings.
		/// </summary>
		///
		private const string ConfigurationSection = "WinSQL_Configuration_Section";
		/// <summary>
		/// Specifies the machine administrator level.
		/// </summary>
		///
		public const int ModeOne = 1;
		/// <summary>
		/// Specifies the user level.
		/// </summary>
		///
		public const int ModeTwo = 2;

		private const string ArchSpecificFileExt = "ArchSpecificFileExt";
		private const string AssignAliasesInTip = "AssignAliasesInTip";
		private const string AutoCatalogChecking = "AutoCatalogChecking";
		private const string AutoCommit = "AutoCommit";
		private const string AutoReconnect = "AutoReconnect";
		public bool SyncFlag;
		private const string AutoSaveSessions = "AutoSaveSessions";
		private const string AutoTipDelay = "AutoTipDelay";
		private const string AutoTips = "AutoTips";
		private const string BlockIndent = "BlockIndent";
		private const string BrowseCount = "BrowseCount";
		private const string CachingEnabled = "CachingEnabled";
		private const string CacheCatalog = "CacheCatalog";
		private const string ChildMax = "ChildMax";
		private const string CompName = "CompName";
		private const string ConnString = "ConnString";
		private const string CreateIndexInDdl = "CreateIndexInDDL";
		private const string DataLookupEnabled = "DataLookupEnabled";
		private const string DisplayExplicitNulls = "DisplayExplicitNulls";
		private const string DrillDownEnabled = "DrillDownEnabled";
		private const string Dsn = "DSN";
		private const string EnableSql92 = "EnableSQL92";
		private const string FetchBlobsWhileBrowsing = "FetchBlobsWhileBrowsing";
		private const string ForceQuotedObjectsInIntelliTips = "ForceQuotedObjectsInIntelliTips";
		private const string IgnoreSysTables = "IgnoreSysTables";
		private const string IntegratedView = "IntegratedView";
		private const string HistoricCount = "HistoricCount";
		private const string LastHeight = "LastHeight";
		private const string LastLeft = "LastLeft";
		private const string LastMax = "LastMax";
		private const string LastTop = "LastTop";
		private const string LastWidth = "LastWidth";
		private const string LogQueriesAndResults = "LogQueriesAndResults";
		private const string MaxBufferSizeForLongData = "MaxBufferSizeForLongData";
		private const string MaxCellSizeForGrid = "MaxCellSizeForGrid";
		private const string MaxCharSizeForDataLookup = "MaxCharSizeForDataLookup";
		private const string MaxFieldLengthInText = "MaxFieldLengthInText";
		private const string MaxErrorsInExport = "MaxErrorsInExport";
		private const string MaxRecordCountForDataLookup = "MaxRecordCountForDataLookup";
		private const string MaxRecordsForDataLookup = "MaxRecordsForDataLookup";
		private const string MdiInterface = "MdiInterface";
		private const string MultiThreadingType = "MultiThreadingType";
		private const string OwnerName = "OwnerName";
		private const string ParamChar = "ParamChar";
		private const string ParseComments = "ParseComments";
		private const string Password = "Password";
		private const string PluginAlias = "PluginAlias";
		private const string PreferPlugin4Ddl = "PreferPlugin4Ddl";
		private const string QueryTerminator = "QueryTerminator";
		private const string QuickMathEnabled = "QuickMathEnabled";
		private const string ReconnectOnQueryCancel = "ReconnectOnQueryCancel";
		private const string RememberPassword = "RememberPassword";
		private const string ResultSetCount = "ResultSetCount";
		private const string ResultsetFontBold = "ResultsetFontBold";
		private const string ResultsetFontName = "ResultsetFontName";
		private const string ResultsetFontSize = "ResultsetFontSize";
		private const string ResultsInQueryWindow = "ResultsInQueryWindow";
		private const string RightAlignNums = "RightAlignNums";
		private const string ScreenPaintRate = "ScreenPaintRate";
		private const string SelectRowInGrid = "selectRowInGrid";
		private const string SerialNumber = "SerialNumber";
		private const string ShowWarnings = "ShowWarnings";
		private const string SmtpSecurity = "SmtpSecurity";
		private const string SmtpHost = "SmtpHost";
		private const string SmtpPassword = "SmtpPassword";
		private const string SmtpPort = "SmtpPort";
		private const string SmtpRecipient = "SmtpRecipient";
		private const string SmtpSenderEmail = "SmtpSenderEmail";
		private const string SmtpSenderName = "SmtpSenderName";
		private const string SmtpUserId = "SmtpUserId";
		private const string TermLastCharOnLine = "TermLastCharOnLine";
		private const string TermIsCaseSensitive = "TermIsCaseSensitive";
		private const string TermOnNewLine = "TermOnNewLine";
		private const string TreatUniqueIndexAsPk = "TreatUniqueIndexAsPK";
		private const string UseFormattedErrors = "UseFormattedErrors";
		private const string UserId = "UserID";
		private const string UseVirtualGrid = "UseVirtualGrid";
		private const string WordWrap = "WordWrap";
		private const string WriteSqlInResult = "WriteSQLInResult";
		public const string EmailSubjectSuccess = "emailSubjectSuccess";
		public const string EmailSubjectFailure = "emailSubjectFailure";

		/// <summary>
		/// Specifies the config file instance for the current user
		/// </summary>
		///
		private SettingsDocumentBase settingsDocument;

		/// <summary>
		/// Specifies the file instance for this singleton
		/// </summary>
		///
		private readonly string settingsFile;

		/// <summary>
		/// Specifies the settings hashtable for this application.
		/// </summary>
		///
		private readonly Hashtable runtimeValues;

		/// <summary>
		/// Specifies the instance of the setting for the current application
		/// </summary>
		///
		private FontSpec preferences;

		/// <summary>
		/// Default constructor.
		/// </summary>
		///
		private AppSettings()
		{
			// The table exists from the start of construction but gets its two fixed entries only
			// at the very end, after the file has been read and preferences loaded.
			runtimeValues = new Hashtable();
			// The lock is taken on the object returned by LazyStringTable.CachedString4956. Any
			// other code that locks on that same object waits while the file is checked, copied,
			// seeded and parsed here.
			object syncRoot = LazyStringTable.CachedString4956();

			lock(syncRoot)
			{
				// Plain string concatenation of the folder and a fixed name, with no Path.Combine,
				// so any separator between them has to come from one of the two parts.
				settingsFile = FileHelper.GetAppDataFolder() + LazyStringTable.CachedString4957();
				var settingsFileInfo = new FileInfo(settingsFile);
				// The copy is tried only when no file is present. An existing file, even a
				// zero-length one, is never replaced by the copy; the empty case is handled by
				// Init further down.
				if (!settingsFileInfo.Exists)
				{
					try
					{
						// The source file is looked for in the directory of the running process,
						// under a name taken from LazyStringTable.
						string sourcePath = Path.Combine(FileHelper.GetProcessDirectory(), LazyStringTable.CachedString4958());
						if (File.Exists(sourcePath))
						{
							// File.Copy without the overwrite flag is used here. It runs only when
							// the target was absent at the check just above.
							File.Copy(sourcePath, settingsFile);
							// FileInfo caches Exists from its first query, so a new object is
							// needed. The old one would still report false, and the check below
							// would then call Init and overwrite the file that was just copied.
							settingsFileInfo = new FileInfo(settingsFile);
						}
					}
					catch (Exception ex)
					{
						// A failed copy is only logged. Construction goes on, and the missing file
						// is then seeded by Init.
						Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.CachedString4954() + ex.Message);	
					}
				}

				// Covers two cases, a file that is still absent and one of zero length, for
				// example a copy that produced 0 bytes. In both, Init writes the seed text before
				// parsing.
				if (!settingsFileInfo.Exists || settingsFileInfo.Length == 0)
				{
					Init();
				}

				if (File.Exists(settingsFile))
				{
					try
					{
						// Every reader and writer below uses settingsDocument without a null
						// check, so this assignment, or the one in the catch, is what makes the
						// rest of the class usable.
						settingsDocument = new QueryEditor.IniDocument(settingsFile);
					}
					catch(Exception ex)
					{
						// On a parse failure the problem is logged, the file is deleted, reseeded
						// by Init and parsed again. An exception from this second parse is not
						// caught, so it leaves the constructor and instance stays unset.
						Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.GetString1605() + settingsFile + LazyStringTable.GetString1609() + ex.Message + LazyStringTable.CachedString4959());
						settingsFileInfo.Delete();
						Init();
						settingsDocument = new QueryEditor.IniDocument(settingsFile);
					}
				}

				// Loaded here so that the preferences field is filled before any caller reaches
				// GetConnectionProfile, which reads the field directly instead of going through
				// LoadPreferences.
				LoadPreferences();
				// Two fixed key/value pairs are stored for GetRuntimeValue to return later; these
				// are the only entries the shown code puts in the table.
				runtimeValues[LazyStringTable.CachedString4960()] = LazyStringTable.CachedString4961();
				runtimeValues[LazyStringTable.CachedString4962()] = LazyStringTable.CachedString4963();
			}
		}

		/// <summary>
		/// Builds the object on the first call only. Later calls return the stored object and do
		/// not touch the file again.
		/// </summary>
		public static AppSettings GetInstance()
		{
			return instance ?? (instance = new AppSettings());
		}

		/// <summary>
		/// Writes the seed contents to settingsFile and creates the folder first when needed. It is
		/// called from the constructor for an absent or empty file, after a failed parse, and from
		/// LoadPreferences when its first lookup returns null.
		/// </summary>
		private void Init()
		{
			// Path.GetDirectoryName gives null or an empty string for a bare file name, and the
			// check skips CreateDirectory in that case.
			string directory = Path.GetDirectoryName(settingsFile);
			if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}
			// A StreamWriter built from a path alone replaces any existing content, so every call
			// discards whatever the file held before and leaves only the seed text.
			StreamWriter sw = new StreamWriter(settingsFile);
			sw.Write(LazyStringTable.CachedString4964());
			sw.Close();
		}

		/// <summary>
		/// True only when the numeric read under CachedString4966 comes back as exactly 1. Any
		/// other value, for example 0 or the -1 passed along, gives false.
		/// </summary>
		public bool IsCachingEnabled()
		{
			return settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4966(), -1) == 1;
		}

		/// <summary>
		/// This method is used to load application settings
		/// </summary>
		///
		/// <returns>
		/// Instance of Setting containing application settings
		/// </returns>
		///
		public FontSpec LoadPreferences()
		{
			// The FontSpec is built once and then handed out as the same object. A caller that
			// changes it changes what WriteValues later stores and what GetConnectionProfile
			// reports.
			if (preferences != null)
			{
				return preferences;
			}

			// The field is assigned before any value is read. If a read throws, the partly filled
			// object stays cached and is what every later call returns.
			preferences = new FontSpec();

            // A null result for the lookup keyed by CachedString4965 leads to reseeding the file
            // with Init and building a new document, before any of the reads below go through that
            // same lookup.
            if (settingsDocument.A().A(LazyStringTable.CachedString4965()) == null)
            {
                Init();
                settingsDocument = new QueryEditor.IniDocument(settingsFile);
            }

			// Boolean reads follow two patterns. With '== null ||' a null result counts as true,
			// so the flag is on unless some other value is stored. With '!= null &&' a null result
			// counts as false. For example, an entry holding a word other than the compared one
			// turns either pattern false.
			preferences.D(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4967()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4967()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			// This read and its neighbours compare with OrdinalIgnoreCase, so a stored value that
			// matches GetString30 in any mix of letter case turns the flag on.
			preferences.w(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4968()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4968()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.k(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4969()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4969()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.C(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4970()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4970()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			preferences.c(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetString228()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetString228()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			// Numeric reads pass a number alongside the key, here 700. WriteValues stores ac()
			// back under the same key, so the value read here is the one saved last time.
			preferences.E(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4971(), 700));

			preferences.W(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4972()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4972()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			// The GetString249 key is read twice: here as a number with 4 passed for D, and again
			// a few reads later with 3, where b receives whether the result equals 3. One stored
			// number therefore feeds both setters.
			preferences.D(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetString249(), 4));

			preferences.A(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4973(), 100));

			// This compare uses plain Equals against CachedText1788, which is case-sensitive,
			// unlike the OrdinalIgnoreCase compares around it.
			preferences.j(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4974()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4974()).Equals(LazyStringTable.CachedText1788()));

			preferences.e(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4975(), 1));

			preferences.b(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetString249(), 3) == 3);

			// Opposite default from most flags here: E stays false when the lookup is null, and y,
			// aA, g, K, Bold and a follow the same rule.
			preferences.E(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4976()) != null
					&& settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4976()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.aa(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4977()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4977()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			// Plain Equals again, so a stored value that differs from GetString1487 only in letter
			// case makes B false, though the same value would pass the OrdinalIgnoreCase compares.
			preferences.B(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4978()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4978()).Equals(LazyStringTable.GetString1487()));

			preferences.y(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetString611()) != null
					&& settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetString611()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.X(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4979()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4979()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.x(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4980()) == null
					|| settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4980()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.aA(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4981()) != null
					&& settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4981()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			// Numbers are passed on as read, with no range check, so a stored 0 or negative value
			// reaches the FontSpec unchanged. The number passed here is 16777216, which is 16 ×
			// 1024 × 1024.
			preferences.I(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4982(), 16777216));

			preferences.h(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4983(), 1024));

			preferences.i(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4984(), 250));

			preferences.f(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4985(), 100));

			// c is called with an int here and with a string further down; the argument type picks
			// which overload runs, so the two calls set different things.
			preferences.c(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4986(), 4096));

			preferences.B(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4987(), 100));

			preferences.G(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4988(), -1));

			preferences.F(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4989(), 100));

			preferences.Y(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4990()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4990()).Equals(LazyStringTable.CachedText1788()));

			preferences.d(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4991()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4991()).Equals(LazyStringTable.CachedText1788()));

			// String values fall back to a fixed LazyStringTable value only when the lookup is
			// null. An entry stored as an empty string is kept as empty.
			preferences.A(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4992()) ?? LazyStringTable.GetString4130());

			preferences.g(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4993()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4993()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			// B gets the stored value or CachedString4995, and then l() is checked.
			preferences.B(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4994()) ?? LazyStringTable.CachedString4995());

			// An empty result, or one equal to CachedString4996, is replaced by TextEntry2694. The
			// check reads back through l(), so it relies on l() returning what B was just given;
			// GetConnectionProfile exposes this final value as Text.
			if(string.IsNullOrEmpty(preferences.l()) || preferences.l().Equals(LazyStringTable.CachedString4996()))
			{
				preferences.B(LazyStringTable.TextEntry2694());
			}

			preferences.F(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4997()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4997()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.J(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4998()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4998()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.z(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4999()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString4999()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			preferences.K(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetCachedString1032()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetCachedString1032()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			preferences.a(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5000(), -1));

			preferences.Bold(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5001()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5001()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			preferences.FontFamily(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5002()) ?? LazyStringTable.GetString106());

			// Font size, family and bold state are read here and written back together by
			// WriteValues, each under the same key.
			preferences.FontSize(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5003(), 8));

			preferences.f(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5004()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5004()).Equals(LazyStringTable.CachedText1788()));

			preferences.b(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5005(), 50));

			preferences.H(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5006()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5006()).Equals(LazyStringTable.CachedText1788()));

			preferences.G(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5007()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5007()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			// Several text values fall back to GetString8, the same value GetRuntimeValue and
			// ReadConnectionSettings use for absent entries.
			preferences.b(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5008()) ?? LazyStringTable.GetString8());

			preferences.c(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetCachedString1214()) ?? LazyStringTable.GetString8());

			preferences.g(settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetCachedString1215(), 25));

			preferences.E(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5009()) ?? LazyStringTable.GetString8());

			preferences.d(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5010()) ?? LazyStringTable.GetString8());

			preferences.D(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5011()) ?? LazyStringTable.GetString8());

			preferences.C(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5012()) ?? LazyStringTable.GetString8());

			preferences.i(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5013()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5013()).Equals(LazyStringTable.CachedText1788()));

			preferences.I(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5014()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5014()).Equals(LazyStringTable.CachedText1788()));

			preferences.h(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5015()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5015()).Equals(LazyStringTable.CachedText1788()));

			preferences.Z(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5016()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5016()).Equals(LazyStringTable.GetString30(), StringComparison.OrdinalIgnoreCase));

			// aB is the one flag in this group read with '== null ||' against GetString1487 in any
			// letter case, so it is on unless another word is stored.
			preferences.aB(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5017()) == null || settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5017()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			preferences.v(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetString1477()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.GetString1477()).Equals(LazyStringTable.CachedText1788()));

			preferences.a(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5018()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5018()).Equals(LazyStringTable.GetString1487(), StringComparison.OrdinalIgnoreCase));

			int bit;
			// TryParse guards against a non-numeric entry. For example, a stored 'abc' gives 0,
			// and so does a number beyond the int range. A null lookup parses CachedText1787
			// instead.
			preferences.H(int.TryParse(settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5019()) ?? LazyStringTable.CachedText1787(), out bit) ? bit : 0);

			return preferences;
		}

		/// <summary>
		/// Returns the runtime value stored under the given key.
		/// </summary>
		///
		public string GetRuntimeValue(string s)
		{
			// A Hashtable returns null for an absent key, which maps to GetString8 below. A null
			// key makes the indexer throw ArgumentNullException.
			object value = runtimeValues[s];
			if (value != null)
			{
				return value.ToString();
			}
			return LazyStringTable.GetString8();
		}

        public int GetMaxCharSize()
        {
            // Reads the same key, with the same 250, that LoadPreferences passes to i. It goes to
            // the document rather than the cached FontSpec, so it shows what the document holds
            // now, including values pushed there by WriteValues.
            return settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4984(), 250);
        }

		/// <summary>
		/// This method is used to load connection related settings - Data Source, User Id and Password.
		/// </summary>
		///
		public void ReadConnectionSettings(out string sDataSource, ref string sDsn, out string sUserId, out string sPassword, 
            out string sConnString, out bool bUseDsn, out bool bAutoReconnect, out bool bCacheCatalog, out bool bAutoCommit,
            out bool bSavePassword)
		{
			// sDsn is passed by ref. A null or empty value is replaced with the one stored under
			// CachedString5020, and auto-commit is read. A name supplied by the caller is kept as
			// is and forces bAutoCommit to false.
			if (string.IsNullOrEmpty(sDsn))
			{
				sDsn = settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5020());
				bAutoCommit = settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5021()) != null && settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5021()).Equals(LazyStringTable.CachedText1788());
			}
			else
			{
				bAutoCommit = false;
			}
			
            // Read whatever sDsn was. No fallback is applied, so sConnString is null when the
            // lookup returns null.
            sConnString = settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5021());

			// When the lookup keyed by sDsn is null, every out value gets a default: empty strings
			// for the four texts, bUseDsn false, and reconnect, catalog caching and password
			// saving true.
			if (settingsDocument.A().A(sDsn) == null)
			{
                sUserId = LazyStringTable.GetString8();
                bUseDsn = false;
				bAutoReconnect = true;
				bCacheCatalog = true;
			    sPassword = LazyStringTable.GetString8();
				sDataSource = LazyStringTable.GetString8();
                bSavePassword = true;
			}
			else
			{                
				sUserId = settingsDocument.A().A(sDsn).B(LazyStringTable.CachedString5022()) ?? LazyStringTable.GetString8();
			    // The stored user id, or GetString8 when absent, goes through UnwrapAndDecode with
			    // 8. SaveConnectionSettings passes the id through GenerateRandomToken with the
			    // same 8 before storing it.
			    sUserId = FileHelper.UnwrapAndDecode(sUserId, 8);
                sDataSource = settingsDocument.A().A(sDsn).B(LazyStringTable.CachedString5023()) ?? LazyStringTable.GetString8();
                // The password comes back exactly as stored; this method does not transform it.
                sPassword = settingsDocument.A().A(sDsn).B(LazyStringTable.CachedString5024()) ?? LazyStringTable.GetString8();
				bUseDsn = settingsDocument.A().A(sDsn).B(LazyStringTable.GetCachedString1053()) != null && settingsDocument.A().A(sDsn).B(LazyStringTable.GetCachedString1053()).Equals(LazyStringTable.GetString1487());
                // Reconnect, catalog caching and password saving read as true unless an entry
                // exists and differs from GetString1487 in a case-sensitive compare. bUseDsn works
                // the other way round: it is true only when the entry exists and matches.
                bAutoReconnect = settingsDocument.A().A(sDsn).B(LazyStringTable.CachedString5025()) == null || settingsDocument.A().A(sDsn).B(LazyStringTable.CachedString5025()).Equals(LazyStringTable.GetString1487());
                bCacheCatalog = settingsDocument.A().A(sDsn).B(LazyStringTable.CachedString5026()) == null || settingsDocument.A().A(sDsn).B(LazyStringTable.CachedString5026()).Equals(LazyStringTable.GetString1487());
                bSavePassword = settingsDocument.A().A(sDsn).B(LazyStringTable.GetString281()) == null || settingsDocument.A().A(sDsn).B(LazyStringTable.GetString281()).Equals(LazyStringTable.GetString1487());
            }
        }

        /// <summary>
        /// This method is used to load position of the application.
        /// </summary>
        ///
        /// <param name="nLeft">
        /// Position with respect to x-axis
        /// </param>
        ///
        /// <param name="nTop">
        /// Position with respect to y-axis
        /// </param>
        ///
        /// <param name="nHeight">
        /// Height of the application
        /// </param>
        ///
        /// <param name="nWidth">
        /// Width of the application
        /// </param>
        ///
        /// <param name="nMaximized">
        /// Indicates the state of main form; Whether maximised or not
        /// </param>
        ///
        public void ReadWindowBounds(out int nHeight, out int nWidth, out int nLeft, out int nTop, out int nMaximized)
        {
            // All five values are read as numbers with -1 passed along. nMaximized is returned as
            // read and is never adjusted by the check below.
            nHeight = settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5027(), -1);
			nWidth =  settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5028(), -1);
			nLeft =  settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5029(), -1);
			nTop =  settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5030(), -1);
			nMaximized = settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5031(), -1);
            
			// Rectangle takes x, y, width and height in that order, so the out values are
			// reordered here.
			Rectangle rect = new Rectangle(nLeft, nTop, nWidth, nHeight);

			bool OnScreen = false;

			// The stored bounds count as visible if they overlap the working area of any monitor,
			// even by one pixel; only bounds touching no monitor are reset.
			foreach(Screen screen in Screen.AllScreens)
            {
                if(rect.IntersectsWith(screen.WorkingArea))
                {
                    OnScreen = true;
                }
            }

			// Worked case: if every read gives -1, the rectangle is (-1,-1) with size -1×-1. For a
			// working area starting at 0,0 the overlap test needs 0 < -2, which fails, so the
			// window falls back to 10,10 at 800×600.
			if(!OnScreen)
            {
                nTop = 10;
                nLeft = 10;
                nWidth = 800;
                nHeight = 600;
            }
		}

		/// <summary>
		/// Built from the preferences field rather than the document, so it reflects in-memory
		/// changes that Save has not yet written. It depends on the constructor having already
		/// called LoadPreferences.
		/// </summary>
		public DialectInfo GetConnectionProfile()
		{
			DialectInfo s = new DialectInfo();
			s.Text = preferences.l();
			s.IsCached = preferences.M();
			s.PreserveCase = preferences.m();
			s.IsValidated = preferences.N();
			return s;
		}

		public int GetStartupFlags()
		{
			// CachedString5032 is the key SetDisplayFlag writes. It sets bit 0x02 only when it
			// reads back as the number 1, and 1 is also the number passed along with the key.
			bool bScriptJobs = (settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5032(), 1) == 1);
			// CachedString5033 is the key SetFlagBit writes. A null lookup is replaced by
			// GetString30, so an absent entry turns bit 0x01 on. The compare is case-sensitive.
			bool bMainJobs = ((settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5033()) ?? LazyStringTable.GetString30())
				.Equals(LazyStringTable.GetString30()));

			// Worked values: both true gives 0x03, only the first gives 0x02, only the second
			// gives 0x01, and neither gives 0.
			int nFlags = 0x00;
			if(bScriptJobs)
			{
				nFlags = nFlags | 0x02;
			}

			if(bMainJobs)
			{
				nFlags = nFlags | 0x01;
			}

			return nFlags;
		}

		/// <summary>
		/// This method is used to save all the application settings.
		/// </summary>
		///
		public void Save()
		{
            // WriteValues runs first so the document holds the current FontSpec values before
            // settingsDocument.b() is called. Values from the other setters (window bounds,
            // connection data, flags) are already in the document by then.
            WriteValues();
			settingsDocument.b();
		}

		/// <summary>
		/// Mirror of LoadPreferences: each key read there gets the matching FontSpec getter written
		/// back. Booleans are stored as one of the two fixed strings the reader compares against:
		/// GetString1487 or GetString849, GetString30 or GetString31, CachedText1788 or
		/// CachedText1787. A key changed on one side only would be read with its fallback on the
		/// next start.
		/// </summary>
		private void WriteValues()
		{
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4967(), (object)(preferences.G() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4968(), (object)(preferences.aD() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4969(), (object)(preferences.P() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4970(), (object)(preferences.F() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetString228(), (object)(preferences.f() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4971(), (object)preferences.ac());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4972(), (object)(preferences.aC() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetString249(), (object)preferences.aB());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4973(), (object)preferences.B());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4974(), (object)(preferences.O() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4975(), (object)preferences.ae());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetString249(), (object)(preferences.e() ? LazyStringTable.CachedString5035() : LazyStringTable.CachedString5034()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4976(), (object)(preferences.H() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4977(), (object)(preferences.aN() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4978(), (object)(preferences.E() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetString611(), (object)(preferences.aL() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4979(), (object)(preferences.ad() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
            // ao() goes under CachedString4984, the key GetMaxCharSize reads. GetMaxHistoryEntries
            // returns the same ao() value.
            settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4984(), (object)preferences.ao());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4980(), (object)(preferences.aE() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4981(), (object)(preferences.am() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4982(), (object)preferences.aO());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4983(), (object)preferences.an());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4985(), (object)preferences.af());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4987(), (object)preferences.c());
            settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4986(), (object)preferences.p());
            settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4988(), (object)preferences.aG());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4989(), (object)preferences.aF());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4990(), (object)(preferences.ag() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4991(), (object)(preferences.g() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4992(), (object)preferences.C());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4993(), (object)(preferences.k() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			// l() is written after the replacement LoadPreferences may have made, so a value equal
			// to CachedString4996 is never stored back from a freshly loaded FontSpec.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4994(), (object)preferences.l());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4999(), (object)(preferences.aM() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetCachedString1032(), (object)(preferences.o() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5000(), (object)preferences.b());
            settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5001(), (object)(preferences.Bold() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5002(), (object)preferences.FontFamily());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5003(), (object)preferences.FontSize());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5004(), (object)(preferences.j() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5005(), (object)preferences.D());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5006(), (object)(preferences.L() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5007(), (object)(preferences.K() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5008(), (object)preferences.aH());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetCachedString1214(), (object)preferences.aI());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetCachedString1215(), (object)preferences.ai());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5009(), (object)preferences.ak());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5010(), (object)preferences.aK());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5011(), (object)preferences.aj());
			// aJ() goes under CachedString5019, the entry LoadPreferences parses with
			// int.TryParse; a value that does not parse comes back as 0.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5019(), (object)preferences.aJ());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5012(), (object)preferences.ah());
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5014(), (object)(preferences.m() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5013(), (object)(preferences.N() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4997(), (object)(preferences.J() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString4998(), (object)(preferences.n() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5015(), (object)(preferences.M() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5016(), (object)(preferences.al() ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5017(), (object)(preferences.aP() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.GetString1477(), (object)(preferences.aa() ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5018(), (object)(preferences.d() ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
		}

		/// <summary>
		/// This method is used to store connection related settings - Data Source, User Id and Password.
		/// </summary>
		///
		/// <param name="sDataSource">
		/// Information regarding datasource
		/// </param>
		///
		/// <param name="sUserId">
		/// Specifies the user id of the database
		/// </param>
		///
		/// <param name="sPassword">
		/// Specifies the password of the database
		/// </param>
		///
		public void SaveConnectionSettings(string sDataSource, string sDsn, string sUserId, string sPassword, string sConnString,
            bool bUseDsn, bool bAutoReconnect, bool bCacheCatalog)
		{
			// sDsn is stored under CachedString5020, the key ReadConnectionSettings uses to fill
			// an empty sDsn. The same name is then used as the key for the per-name entries below.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5020(), (object)sDsn);
			// A null connection string is stored as GetString8, so ReadConnectionSettings later
			// gets that value back instead of null.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5021(), (object)(sConnString ?? LazyStringTable.GetString8()));
            // Only the result of GenerateRandomToken with 8 is stored as the user id.
            // ReadConnectionSettings applies UnwrapAndDecode with 8 when reading it.
            sUserId = FileHelper.GenerateRandomToken(sUserId, 8);
			// When the lookup keyed by sDsn is null, a(sDsn) is called first; the writes that
			// follow all go through that same lookup.
			if(settingsDocument.A().A(sDsn) == null)
				settingsDocument.A().a(sDsn);
            settingsDocument.A().A(sDsn).A(LazyStringTable.CachedString5025(), (object)(bAutoReconnect ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(sDsn).A(LazyStringTable.CachedString5022(), (object)sUserId);
			// The password is written as given. bSavePassword is read by ReadConnectionSettings
			// but has no parameter here, so it keeps its stored value or its default of true.
			settingsDocument.A().A(sDsn).A(LazyStringTable.CachedString5024(), (object)sPassword);
			settingsDocument.A().A(sDsn).A(LazyStringTable.GetCachedString1053(), (object)(bUseDsn ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
			settingsDocument.A().A(sDsn).A(LazyStringTable.CachedString5023(), (object)sDataSource);
            settingsDocument.A().A(sDsn).A(LazyStringTable.CachedString5026(), (object)(bCacheCatalog ? LazyStringTable.GetString1487() : LazyStringTable.GetString849()));
		}

		/// <summary>
		/// Writes sConnection under CachedString5024 for the given name. This is the same key
		/// SaveConnectionSettings uses for sPassword and ReadConnectionSettings returns as
		/// sPassword. SetPlugin forwards here.
		/// </summary>
		public void SetSectionAlias(string sDsn, string sConnection)
		{
			if(settingsDocument.A().A(sDsn) == null)
				settingsDocument.A().a(sDsn);
			settingsDocument.A().A(sDsn).A(LazyStringTable.CachedString5024(), (object)sConnection);
		}

		/// <summary>
		/// Same steps and key as SetSectionAlias.
		/// </summary>
		public void SetSectionAliasDefault(string sDsn, string sConnection)
		{
			if(settingsDocument.A().A(sDsn) == null)
				settingsDocument.A().a(sDsn);
			settingsDocument.A().A(sDsn).A(LazyStringTable.CachedString5024(), (object)sConnection);
		}

		public void SetFlagBit(bool bSavePassword)
		{
			// Writes the entry GetStartupFlags turns into bit 0x01. True stores GetString30, which
			// that method compares against; false stores GetString31.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5033(), (object)(bSavePassword ? LazyStringTable.GetString30() : LazyStringTable.GetString31()));
		}

		/// <summary>
		/// This method is used to store position of the application.
		/// </summary>
		///
		/// <param name="nLeft">
		/// Position with respect to x-axis
		/// </param>
		///
		/// <param name="nTop">
		/// Position with respect to y-axis
		/// </param>
		///
		/// <param name="nHeight">
		/// Height of the application
		/// </param>
		///
		/// <param name="nWidth">
		/// Width of the application
		/// </param>
		///
		/// <param name="nMaximized">
		/// Indicates the state of the main form; Whether maximised or not
		/// </param>
		///
		public void SetWindowBounds(int nHeight, int nWidth, int nLeft, int nTop, int nMaximized)
		{
			// Stores the five values ReadWindowBounds reads back. The on-screen check happens only
			// when reading, not here.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5027(), (object)nHeight);
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5028(), (object)nWidth);
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5029(), (object)nLeft);
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5030(), (object)nTop);
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5031(), (object)nMaximized);
		}

		public void SetServerParams(string sSenderName, string sSenderAddress, string sReceiverAddress)
		{
			// The three values go under separate keys. GetServerParams maps them back crosswise:
			// sender address to UserName, recipient to ServerAddress and sender name to
			// DatabaseName.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5036(), (object)sSenderName);
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5037(), (object)sSenderAddress);
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5038(), (object)sReceiverAddress);
		}

		public ConnectionInfo GetServerParams()
		{
			ConnectionInfo s = new ConnectionInfo();

			// Any exception, from the reads or from ApplyDefaultsFile, is logged, and the partly
			// filled object is still returned.
			try
			{
				s.UserName = settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5037());
				s.ServerAddress = settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5038()); 
				s.DatabaseName = settingsDocument.A().A(LazyStringTable.CachedString4965()).B(LazyStringTable.CachedString5036()); 

				// Runs after the document reads, so any value the text file supplies replaces the
				// one from the document.
				ApplyDefaultsFile(s);
			}
			catch(Exception ex)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.CachedString5039() + ex.Message);	
			}

			return s;
		}

		/// <summary>
		/// Fills UserName and ServerAddress from a text file of prefixed lines, if one is found.
		/// All other fields of s are left as they are.
		/// </summary>
		private void ApplyDefaultsFile(ConnectionInfo s)
		{
			// The name is first tried as given, which resolves against the current directory when
			// relative. Failing that, it is combined with the directory of the install path
			// setting; Path.Combine returns the second part unchanged if it is rooted.
			string fileName = FileHelper.SubstituteCipher(LazyStringTable.CachedString5040());
			if (!File.Exists(fileName))
			{
				string mydll = FileHelper.GetInstallPathSetting();
				string dir = Path.GetDirectoryName(mydll) ?? LazyStringTable.GetString8();
				fileName = Path.Combine(dir, fileName);
				if (!File.Exists(fileName))
				{
					// With no file in either place, s keeps the values read from the document.
					return;	
				}
			}

			var lines = FileHelper.ReadLinesFromFile(fileName, -1);
			var senderStart = FileHelper.SubstituteCipher(LazyStringTable.CachedString5041());
			var recipientStart = FileHelper.SubstituteCipher(LazyStringTable.CachedString5042());
			// Each non-empty line is tested against both prefixes with the culture-sensitive
			// StartsWith(string). When several lines carry the same prefix the last one wins; for
			// example, two sender lines leave UserName from the second. The text after the prefix
			// is trimmed.
			foreach (string line in lines)
			{
				if (string.IsNullOrEmpty(line))
				{
					continue;
				}
				if (line.StartsWith(senderStart))
				{
					s.UserName = line.Substring(senderStart.Length).Trim();	
				}

				if (line.StartsWith(recipientStart))
				{
					s.ServerAddress = line.Substring(recipientStart.Length).Trim();	
				}
			}
		}

		public void SetDisplayFlag(bool execJobs)
		{
			// Writes the entry GetStartupFlags reads as a number, which sets bit 0x02 only when it
			// equals 1.
			settingsDocument.A().A(LazyStringTable.CachedString4965()).A(LazyStringTable.CachedString5032(), (object)(execJobs ? LazyStringTable.CachedText1788() : LazyStringTable.CachedText1787()));
		}
			#region Names the callers use

		/// <summary>
		/// Each name in this region forwards to one of the methods above, so changes in behaviour
		/// belong there. The FontSpec getters all return the one object kept by LoadPreferences.
		/// </summary>
		public static AppSettings Current() => GetInstance();
		public static AppSettings Instance() => GetInstance();

		public ConnectionInfo GetConnectionInfo() => GetServerParams();
		public ConnectionInfo GetLicenseInfo() => GetServerParams();
		public int GetLayoutFlags() => GetStartupFlags();
		public int GetLayout() => GetStartupFlags();
		public void SetIntegratedView(bool value) => SetFlagBit(value);
		public void SetResultsInQueryTab(bool value) => SetDisplayFlag(value);
		public void SetPlugin(string sDsn, string plugin) => SetSectionAlias(sDsn, plugin);
		/// <summary>
		/// Goes through LoadPreferences, which returns the kept object without rereading the file.
		/// </summary>
		public bool MaximizeChildren() => LoadPreferences().MaximizeChildren();
		/// <summary>
		/// Returns whatever FileHelper.SettingsFileExists reports. It does not look at settingsFile
		/// or its attributes.
		/// </summary>
		public bool IsReadOnly => FileHelper.SettingsFileExists();
		/// <summary>
		/// These three string getters return the same Text value, the one LoadPreferences may have
		/// replaced with TextEntry2694.
		/// </summary>
		public string GetStatementDelimiter() => GetConnectionProfile().Text;
		public string GetBatchSeparator() => GetConnectionProfile().Text;
		public string ScriptDelimiter() => GetConnectionProfile().Text;
		public DialectInfo GetEditorOptions() => GetConnectionProfile();
		public DialectInfo GetScriptOptions() => GetConnectionProfile();
		public DialectInfo GetQuerySettings() => GetConnectionProfile();

		public FontSpec GetSettings() => LoadPreferences();
		public FontSpec GetOptions() => LoadPreferences();
		public FontSpec Options() => LoadPreferences();
		public FontSpec GetPreferences() => LoadPreferences();
		public FontSpec GetQueryOptions() => LoadPreferences();
		public FontSpec GetLogOptions() => LoadPreferences();
		public FontSpec GetGridSettings() => LoadPreferences();
		public FontSpec GetFonts() => LoadPreferences();
		public FontSpec GetQueryModel() => LoadPreferences();
		public FontSpec GetHolders() => LoadPreferences();
		public FontSpec GetEditorSettings() => LoadPreferences();
		public FontSpec GetExportSettings() => LoadPreferences();
		/// <summary>
		/// ao() is the same getter WriteValues stores under CachedString4984.
		/// </summary>
		public int GetMaxHistoryEntries() => LoadPreferences().ao();

		public void GetDsnSettings(out string sDataSource, ref string sDsn, out string sUserId, out string sPassword,
			out string sConnString, out bool bUseDsn, out bool bAutoReconnect, out bool bCacheCatalog, out bool bAutoCommit,
			out bool bSavePassword)
		{
			// Same parameters in the same order as ReadConnectionSettings, including the ref sDsn,
			// which may come back filled with the stored name.
			ReadConnectionSettings(out sDataSource, ref sDsn, out sUserId, out sPassword, out sConnString, out bUseDsn,
				out bAutoReconnect, out bCacheCatalog, out bAutoCommit, out bSavePassword);
		}

		public void LoadConnectionSettings(out string sDataSource, ref string sDsn, out string sUserId, out string sPassword,
			out string sConnString, out bool bUseDsn, out bool bAutoReconnect, out bool bCacheCatalog, out bool bAutoCommit,
			out bool bSavePassword)
		{
			ReadConnectionSettings(out sDataSource, ref sDsn, out sUserId, out sPassword, out sConnString, out bUseDsn,
				out bAutoReconnect, out bCacheCatalog, out bAutoCommit, out bSavePassword);
		}

		public void GetWindowBounds(out int nHeight, out int nWidth, out int nLeft, out int nTop, out int nMaximized)
		{
			// Parameter order is height, width, left, top, maximised, as in ReadWindowBounds, not
			// the x-first order of Rectangle.
			ReadWindowBounds(out nHeight, out nWidth, out nLeft, out nTop, out nMaximized);
		}

		// The obfuscated names of the methods above, given in declaration order.
		public static AppSettings A() => GetInstance();
		/// <summary>
		/// Single-letter names forward the same way. A(bool) goes to SetFlagBit and a(bool) to
		/// SetDisplayFlag, so letter case decides which of the two flags is written.
		/// </summary>
		public bool B() => IsCachingEnabled();
		public FontSpec b() => LoadPreferences();
		public int C() => GetMaxCharSize();
		public DialectInfo c() => GetConnectionProfile();
		public int D() => GetStartupFlags();
		/// <summary>
		/// Calls Save, which runs WriteValues before the document's b().
		/// </summary>
		public void d() => Save();
		public ConnectionInfo e() => GetServerParams();
		public void A(bool value) => SetFlagBit(value);
		public void a(bool value) => SetDisplayFlag(value);
		public void A(string sSenderName, string sSenderAddress, string sReceiverAddress) => SetServerParams(sSenderName, sSenderAddress, sReceiverAddress);

		#endregion Names the callers use
	}
}
