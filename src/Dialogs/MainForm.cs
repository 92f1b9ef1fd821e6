using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ScintillaNET;
using WinSQL.Config;
using WinSQL.Gui;
using WinSQL.Logic;
using WinSQL.Properties;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.Editing;
using App.History;
using Controls;
using Data.Generation;
using Dialogs2;
using QueryEditor;
using Resources2;
using Styling;
using ServerKind = Data.Generation.LicenseEdition;

namespace Dialogs
{
	/// <summary>
	/// Main MDI window. It builds the menus, opens or restores query editors at startup and saves
	/// them on close. When StartDiscovery succeeds, it also exchanges presence messages with other
	/// instances through udpDiscovery.
	/// </summary>
	public class MainForm : Form, ICatalogEvents, IRemoteMessageListener
	{
		public MainForm()
		{
			this.hideAiTabText = Strings.HideAiTab;
			this.showAiTabText = Strings.ShowAiTab;
			this.isBeta = true;
			this.components = null;
			Logger.Log(LazyStringTable.BhZ());
			string text = null;
			foreach (string text2 in Environment.GetCommandLineArgs())
			{
				if (text2.StartsWith(LazyStringTable.Bhz()))
				{
					text = text2.Substring(LazyStringTable.Bhz().Length);
					// Only the first argument with the prefix is used.
					break;
				}
			}
			// A marker file in the data folder overrides any culture given on the command line.
			if (File.Exists(Path.Combine(FileHelper.GetDataFolder(), LazyStringTable.BIA())))
			{
				text = LazyStringTable.BIa();
			}
			// The culture is set before InitializeComponent and LocalizeMenus, so the menu texts
			// load in it. An unknown culture name makes CultureInfo throw here.
			if (text != null)
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(text);
				Thread.CurrentThread.CurrentCulture = new CultureInfo(text);
			}
			// The marker file replaces the allowed protocols with TLS 1.2 only, for requests made
			// through ServicePointManager.
			if (File.Exists(Path.Combine(FileHelper.GetDataFolder(), LazyStringTable.BIB())))
			{
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			}
			ProcessModule mainModule = Process.GetCurrentProcess().MainModule;
			if (mainModule != null)
			{
				Logger.Log(LazyStringTable.BIb() + mainModule.FileName);
			}
			else
			{
				Logger.Log(LazyStringTable.BIC());
			}
			CommandLineOptions.Instance();
			this.InitializeComponent();
			this.LocalizeMenus();
			this.InitMenuImages();
			this.InitRunnerSplash();
			this.windowMenu.Visible = false;
		}

		/// <summary>
		/// uiThreadId is set in OnFormLoad and stays 0 until then.
		/// </summary>
		public int GetUiThreadId()
		{
			return this.uiThreadId;
		}

		private void SetUiThreadId(int threadId)
		{
			this.uiThreadId = threadId;
		}

		public void HandleRemoteMessage(string message, string sender)
		{
			// Without a sender the message is only logged.
			if (sender == null)
			{
				DebugWindow.Instance().Log(LazyStringTable.BIc() + message, 2);
				return;
			}
			DebugWindow.Instance().Log(sender + LazyStringTable.BID() + message, 2);
			// A sender must split on '|' into exactly three fields: host name, server address and
			// message type. Any other shape is ignored.
			string[] array = sender.Split(new char[]
			{
				'|'
			});
			if (array.Length != 3)
			{
				return;
			}
			string hostName = Dns.GetHostName();
			// Messages from this host are dropped, so the instance ignores its own broadcasts.
			if (array[0].Equals(hostName))
			{
				return;
			}
			string remoteKey = array[1];
			// Only peers reporting the same ServerAddress as this instance are acted on.
			if (!remoteKey.Equals(AppSettings.GetInstance().GetConnectionInfo().ServerAddress))
			{
				return;
			}
			string text = FileHelper.Translate(LazyStringTable.BId()) + array[0] + FileHelper.Translate(LazyStringTable.BIE()) + message + FileHelper.Translate(LazyStringTable.BIe());
			string exitText = FileHelper.Translate(LazyStringTable.BIF());
			string caption = FileHelper.Translate(LazyStringTable.BIf());
			// StartDiscovery broadcasts this first type at start. A running instance that receives
			// it replies with the second type and shows the text. The peer that gets the reply
			// shows the text and ends its process.
			if (array[2].Equals(LazyStringTable.yX()))
			{
				this.BroadcastPresence(LazyStringTable.BIG());
				this.ShowMessageSafe(text, caption);
				return;
			}
			if (array[2].Equals(LazyStringTable.BIG()))
			{
				this.ShowExitMessage(text + exitText, caption);
				return;
			}
			// This type is the one OnHeartbeatTick sends.
			if (array[2].Equals(LazyStringTable.BIg()))
			{
				this.ShowMessageSafe(text, caption);
			}
		}

		private void OnAboutClicked(object sender, EventArgs e)
		{
			AboutForm.GetInstance().ShowDialog(this);
		}

		private void RestoreWindowBounds()
		{
			int height;
			int width;
			int left;
			int top;
			int maximized;
			AppSettings.GetInstance().GetWindowBounds(out height, out width, out left, out top, out maximized);
			this.Left = left;
			this.Width = width;
			this.Top = top;
			this.Height = height;
			// Bounds are set before maximizing, so they become the restore size when the window is
			// un-maximized.
			if (maximized > 0)
			{
				base.WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// Returns 1 when the first file exists, else 2 when the second exists, else 0. The first
		/// file wins when both exist.
		/// </summary>
		public int GetLicenseFileStatus()
		{
			string path = Path.Combine(FileHelper.GetConfigFolder(), LazyStringTable.BIH());
			if (File.Exists(path))
			{
				return 1;
			}
			string path2 = Path.Combine(FileHelper.GetConfigFolder(), LazyStringTable.BIh());
			if (File.Exists(path2))
			{
				return 2;
			}
			return 0;
		}

		private void PromptForUpdate()
		{
			string server = AppSettings.GetInstance().GetConnectionInfo().ServerAddress;
			string user = AppSettings.GetInstance().GetConnectionInfo().UserName;
			// No prompt is shown unless both a server address and a user name are stored.
			if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(user))
			{
				return;
			}
			if (Logger.Confirm(Strings.ANewerVersionOfWinsqlIsAvailableWouldYouLikeToLear, LazyStringTable.adY()))
			{
				this.OpenSupportUrl(server, user);
			}
		}

		/// <summary>
		/// Runs on the thread started by RestoreSessions. Editors are numbered in MDI order, and
		/// that number goes into each error key, so editors with the same connection label get
		/// separate entries.
		/// </summary>
		private void ReconnectSessions()
		{
			Dictionary<string, string> errors = new Dictionary<string, string>();
			int num = 0;
			foreach (Form form in base.MdiChildren)
			{
				QueryEditorForm editor = form as QueryEditorForm;
				if (editor != null)
				{
					num++;
					editor.ShowErrorDialogs = true;
					bool connected = editor.Connect((ConnParamHolder)null);
					editor.ShowFetchingMessageSafe();
					if (!connected)
					{
						errors.Add(LazyStringTable.BII() + num.ToString() + LazyStringTable.oN() + editor.GetConnectionLabel(num), editor.LastErrorMessage);
					}
				}
			}
			// Blocks this worker thread until all children count as loaded or about 100 seconds
			// pass.
			this.WaitForSessions();
			if (errors.Count > 0)
			{
				// The error list is shown on the UI thread.
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(() => this.ShowReconnectErrors(errors)));
				}
				else
				{
					this.ShowReconnectErrors(errors);
				}
			}
		}

		private void InitMenuImages()
		{
			this.closeMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
			this.exitMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TableCancel);
			this.openFileNewConnectionMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OpenNewIcon);
			this.manageFileExtensionsMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ListIcon);
			this.newConnectionMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NewConnectionIcon);
			this.newQueryPageMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NewPageIcon);
			this.openDataFolderMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.DataFolderIcon);
			this.openFileExistingConnectionMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
			this.odbcManagerMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OdbcIcon);
			this.jdbcManagerMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.JdbcIcon);
			this.printMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.PrintAction);
			this.reconnectMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ReconnectIcon);
			this.saveMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SaveIcon);
			this.saveAsMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SaveAsIcon);
			this.saveWorkbookAsMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SaveWorkbookAsIcon);
			this.saveNamedQueryMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NamedQueryIcon);
			this.saveWorkbookMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SaveWorkbookIcon);
			this.commentBlockMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CommentIcon);
			this.copyMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CopyIcon);
			this.cutMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CutIcon);
			this.findMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FindIcon);
			this.indentMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.IndentIcon);
			this.lowerCaseMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ListIcon);
			this.optionsMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OptionsIcon);
			this.pasteMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.PasteIcon);
			this.replaceMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ReplaceIcon);
			this.selectAllMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SelectAllIcon);
			this.uncommentBlockMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ScriptIcon);
			this.undentMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.UndentIcon);
			this.undoMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.UndoIcon);
			this.upperCaseMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.UpperCaseIcon);
			this.catalogViewMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CatalogIcon);
			this.historyViewMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NamedQueryIcon);
			this.queryViewMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ScriptIcon);
			this.refreshCatalogMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.RefreshIcon);
			this.switchViewMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SwitchViewIcon);
			this.resultsViewMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ResultsIcon);
			this.aiChatViewMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.AiChatIcon);
			this.newTableWizardMenuItem.Visible = false;
			// These tags are what OnViewPaneClicked passes to SelectTabByName.
			this.queryViewMenuItem.Tag = LazyStringTable.RK();
			this.catalogViewMenuItem.Tag = LazyStringTable.aWV();
			this.resultsViewMenuItem.Tag = LazyStringTable.aWv();
			this.historyViewMenuItem.Tag = LazyStringTable.aX();
			this.aiChatViewMenuItem.Tag = LazyStringTable.BIi();
			this.queryViewMenuItem.Click += this.OnViewPaneClicked;
			this.catalogViewMenuItem.Click += this.OnViewPaneClicked;
			this.resultsViewMenuItem.Click += this.OnViewPaneClicked;
			this.historyViewMenuItem.Click += this.OnViewPaneClicked;
			this.aiChatViewMenuItem.Click += this.OnViewPaneClicked;
			// The menu text marks the state: OnToggleAiTabClicked compares it with hideAiTabText,
			// so it must be one of the two texts. This runs after LocalizeMenus and replaces the
			// text set there.
			this.aiTabMenuItem.Text = (WinSqlPref.GetInstance().AiChatTabVisible ? this.hideAiTabText : this.showAiTabText);
			this.aiTabMenuItem.Click += this.OnToggleAiTabClicked;
			this.aiTabMenuItem.Checked = WinSqlPref.GetInstance().AiChatTabVisible;
			int num = this.GetLicenseFileStatus();
			// License file status 1, or any edition other than Pro, disables the toggle.
			if (num == 1 || !Logger.IsPro())
			{
				this.aiTabMenuItem.Enabled = false;
			}
			this.aiChatViewMenuItem.Enabled = WinSqlPref.GetInstance().AiChatTabVisible;
			this.applyTemplateMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TemplateIcon);
			this.executeMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CreateTable2);
			this.explainSqlMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExplainIcon);
			this.exportInsertScriptsMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.InsertScriptIcon);
			this.importExcelMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExcelIcon);
			this.exportToDbMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExportDbIcon);
			this.importTextMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TextFileIcon);
			this.publishHtmlMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.HtmlIcon);
			this.runInFormMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TextFileIcon);
			this.runInGridMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.GridIcon);
			this.runInTextMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TextIcon);
			this.resultsInQueryTabMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ResultsIcon);
			// Bit 2 of the layout flags gives the initial check. For example, flags 3 has it set
			// and flags 1 does not.
			this.resultsInQueryTabMenuItem.CheckState = ((AppSettings.GetInstance().GetLayoutFlags() & 2) == 2 ? CheckState.Checked : CheckState.Unchecked);
			// These are the same tag values as on the view items. OnRunQueryClicked maps them to
			// grid, text and new window.
			this.runInGridMenuItem.Tag = LazyStringTable.RK();
			this.runInTextMenuItem.Tag = LazyStringTable.aWV();
			this.runInFormMenuItem.Tag = LazyStringTable.aWv();
			this.runInGridMenuItem.Click += this.OnRunQueryClicked;
			this.runInTextMenuItem.Click += this.OnRunQueryClicked;
			this.runInFormMenuItem.Click += this.OnRunQueryClicked;
			this.explainSqlMenuItem.Click += this.OnExplainSqlClicked;
			this.scriptingWizardMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ScriptIcon);
			this.createDatabagsMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.DatabagIcon);
			this.databagsViewerMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ViewsIcon);
			this.ddlWizardMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.DdlIcon);
			this.backupMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExportIcon);
			this.restoreMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.RestoreIcon);
			this.schedulerMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SchedulerIcon);
			this.databaseSearchMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SearchIcon);
			this.schemaDiffMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SchemaDiffIcon);
			this.dataDiffMenuItem.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.DataDiffIcon);
			// Every top-level item is cast to ToolStripMenuItem, so a separator or other item type
			// at this level would throw.
			foreach (object obj in this.menuStrip.Items)
			{
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)obj;
				if (toolStripMenuItem.HasDropDownItems)
				{
					// The handler is attached to every top menu but acts only for the View menu.
					toolStripMenuItem.DropDownOpening += this.OnMenuDropDownOpening;
					foreach (object obj2 in toolStripMenuItem.DropDownItems)
					{
						// Separators fail the cast and are skipped. Only first-level items get the
						// white transparent color, not items in nested submenus.
						ToolStripMenuItem childItem = obj2 as ToolStripMenuItem;
						if (childItem != null)
						{
							childItem.ImageTransparentColor = Color.White;
						}
					}
				}
			}
			if (WinSqlPref.GetInstance().DisableJdbc)
			{
				this.jdbcManagerMenuItem.Visible = false;
			}
		}

		private void CheckForUpdates(bool delayed = false)
		{
			Logger.Log(LazyStringTable.BIJ());
			bool flag = !WinSqlPref.GetInstance().DisableAutoUpdate;
			// Once a check time is stored, a check is due only after more than 30 days. For
			// example, 30.5 days since the last one is due and 29 days is not.
			if (WinSqlPref.GetInstance().LastTimeUpdChecked > DateTime.MinValue)
			{
				flag = ((DateTime.Now - WinSqlPref.GetInstance().LastTimeUpdChecked).TotalDays > 30.0);
			}
			// A delayed call starts the check even when none is due.
			if (flag || delayed)
			{
				Thread thread = new Thread(new ThreadStart(() => this.RunUpdateCheck(delayed)));
				thread.Start();
			}
			// The time is stored when the check starts, not when it ends, so a failed check is not
			// retried before the next due date.
			if (flag)
			{
				WinSqlPref.GetInstance().LastTimeUpdChecked = DateTime.Now;
				WinSqlPref.GetInstance().Save();
			}
		}

		private void RunUpdateCheck(bool delayed)
		{
			if (delayed)
			{
				// Waits 30000 ms, that is 30 seconds, before contacting the server.
				Thread.Sleep(30000);
			}
			if (this.IsUpdateAvailable())
			{
				Logger.Log(LazyStringTable.BIj());
				// PromptForUpdate shows UI, so from this worker thread it is marshalled to the UI
				// thread.
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(this.PromptForUpdate));
					return;
				}
				this.PromptForUpdate();
				return;
			}
			else
			{
				Logger.Log(LazyStringTable.BIK());
			}
		}

		private bool VerifyLicense()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(Strings.WinSQLExpired);
			App.History.ConnectionInfo connectionInfo = AppSettings.GetInstance().GetConnectionInfo();
			LicenseChecker licenseChecker = new LicenseChecker();
			// Command-line modes skip the trial check and fix the license state. Overwrite or
			// Batch win over Debug, and Debug wins over Recursive.
			if (CommandLineOptions.Instance().Overwrite || CommandLineOptions.Instance().Batch)
			{
				Logger.LicenseState = CheckState2.Registered;
				return true;
			}
			if (CommandLineOptions.Instance().Debug)
			{
				Logger.LicenseState = CheckState2.Developer;
				return true;
			}
			if (CommandLineOptions.Instance().Recursive)
			{
				Logger.LicenseState = CheckState2.Automated;
				return true;
			}
			// A failed trial check offers registration. The result is then the registered flag
			// that OnRegisterClicked sets.
			if (!licenseChecker.CheckTrial(this, out this.trialDaysLeft, connectionInfo))
			{
				if (!Logger.Confirm(FileHelper.Translate(stringBuilder.ToString()), LazyStringTable.adY()))
				{
					return false;
				}
				// OnRegisterClicked may end the process if the user accepts a restart.
				this.OnRegisterClicked(null, null);
				return this.registered;
			}
			else
			{
				if (Logger.LicenseState == CheckState2.Trial && !WinSqlPref.GetInstance().HideTrialMsg && connectionInfo.CanConnect())
				{
					RichMessageForm richMessageForm = new RichMessageForm();
					string text = Resources.TrialOverMsg;
					text = text.Replace(LazyStringTable.BIk(), connectionInfo.GetServerVersionText());
					// A count of exactly one day gets a different suffix from other counts.
					if (this.trialDaysLeft == 1)
					{
						text = text.Replace(LazyStringTable.BIL(), this.trialDaysLeft + LazyStringTable.BIM());
					}
					else
					{
						text = text.Replace(LazyStringTable.BIL(), this.trialDaysLeft + LazyStringTable.BIl());
					}
					// A result of 1 sets HideTrialMsg, which the condition above checks, so the
					// message stops appearing.
					if (richMessageForm.ShowRichMessage(this, LazyStringTable.BIm(), text, true) == 1)
					{
						WinSqlPref.GetInstance().HideTrialMsg = true;
						WinSqlPref.GetInstance().Save();
					}
				}
				return true;
			}
		}

		private void ShowExitMessage(string message, string caption)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => this.ShowMessageAndExit(message, caption)));
				return;
			}
			this.ShowMessageAndExit(message, caption);
		}

		private void ShowMessageAndExit(string message, string caption)
		{
			Logger.ShowMessage(this, message, caption);
			// Environment.Exit ends the process without closing the form, so OnFormClosing does
			// not save sessions or window bounds.
			Environment.Exit(0);
		}

		private void OnCodeTemplatesClicked(object sender, EventArgs e)
		{
			if (!this.CheckProEdition())
			{
				return;
			}
			TemplateEditorForm templateEditorForm = new TemplateEditorForm();
			templateEditorForm.ShowDialog(this);
		}

		private bool OpenFromCommandLine()
		{
			// Acts only when SkipRun or Verbose was given on the command line.
			if (!CommandLineOptions.Instance().SkipRun && !CommandLineOptions.Instance().Verbose)
			{
				return false;
			}
			foreach (Form form in base.MdiChildren)
			{
				QueryEditorForm editor = form as QueryEditorForm;
				// An editor already on the same DSN and user is brought to the front instead of a
				// new one opening.
				if (editor != null && editor.IsSameConnection(CommandLineOptions.Instance().Dsn, CommandLineOptions.Instance().Uid))
				{
					editor.BringToFront();
					return false;
				}
			}
			// dsn is replaced for the settings lookup when the command line gave none. The holder
			// below still takes Dsn as given on the command line.
			string dsn = CommandLineOptions.Instance().Dsn ?? LazyStringTable.E();
			string driver;
			bool readOnlyFlag;
			AppSettings.GetInstance().GetDsnSettings(out driver, ref dsn, out string description, out string pluginName, out string text, out readOnlyFlag, out bool option1, out bool option2, out bool option16, out bool option32);
			ConnParamHolder connParamHolder = new ConnParamHolder
			{
				Uid = CommandLineOptions.Instance().Uid,
				Pwd = CommandLineOptions.Instance().Pwd,
				Dsn = CommandLineOptions.Instance().Dsn
			};
			if (!string.IsNullOrEmpty(pluginName))
			{
				connParamHolder.Plugin = PluginRegistry.Instance().Find(pluginName);
			}
			// The settings flags map to option bits 1, 2 and 32. For example, option1 with
			// option32 gives Options 33.
			if (option1)
			{
				connParamHolder.Options |= 1;
			}
			if (option2)
			{
				connParamHolder.Options |= 2;
			}
			if (option32)
			{
				connParamHolder.Options |= 32;
			}
			// Without a user id no holder is passed, so the DSN and the option bits collected
			// above are dropped.
			if (connParamHolder.Uid == null)
			{
				connParamHolder = null;
			}
			// Only Verbose passes the input file. SkipRun alone opens an editor without a script
			// file.
			if (CommandLineOptions.Instance().Verbose)
			{
				this.OpenQueryEditor(connParamHolder, true, CommandLineOptions.Instance().InputFile);
			}
			else
			{
				this.OpenQueryEditor(connParamHolder, true, null);
			}
			return true;
		}

		private void InitPalette()
		{
			this.palette = new ColorPalette();
			this.palette.Dock = DockStyle.Fill;
			// The placement chosen here later decides how OpenQueryEditor hosts editors: Right
			// makes them MDI children, and anything else attaches them to the palette.
			if (AppSettings.GetInstance().GetSettings().IsMdiMode())
			{
				this.palette.DockPlacement = Placement.Right;
			}
			else
			{
				((GradientColorBase)this.palette.Theme.GetColors().GetPanel().GetBackground()).StartColor = Color.DarkGray;
				this.palette.DockPlacement = Placement.Neutral;
			}
			base.Controls.Add(this.palette);
			this.palette.BringToFront();
			// explorer is created only for Pro and otherwise stays null.
			if (Logger.IsPro())
			{
				this.explorer = new ExplorerForm();
				this.explorer.ShowIn(this.palette, StateKind.Open);
			}
		}

		private void OnNewConnectionClicked(object sender, EventArgs e)
		{
			this.OpenQueryEditor(null, true, null);
		}

		/// <summary>
		/// Opens a new editor. Returns null, without rethrowing, when the editor constructor fails.
		/// </summary>
		private QueryEditorForm OpenQueryEditor(ConnParamHolder connParams, bool connect = true, string scriptFile = null)
		{
			Logger.Log(LazyStringTable.BIN());
			QueryEditorForm result;
			try
			{
				result = new QueryEditorForm(connParams, connect);
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.BIn() + ex.Message);
				Logger.Log(LazyStringTable.BIO() + ex.Message);
				return null;
			}
			Logger.Log(LazyStringTable.BIo());
			// The counter only grows, so window numbers are not reused after a window closes.
			this.childCounter++;
			result.Text = LazyStringTable.BIP() + this.childCounter;
			result.ScriptFilePath = scriptFile;
			if (this.palette.DockPlacement == Placement.Right)
			{
				result.MdiParent = this;
				if (AppSettings.GetInstance().MaximizeChildren())
				{
					result.WindowState = FormWindowState.Maximized;
				}
				Logger.Log(LazyStringTable.BIp());
				((ExplorerBase)result).ShowAsMdiChild();
			}
			else
			{
				Logger.Log(LazyStringTable.BIQ());
				result.AttachTo(this.palette);
			}
			Logger.Log(LazyStringTable.BIq());
			return result;
		}

		private void InitRunnerSplash()
		{
			this.runnerSplash = new RunnerSplash();
		}

		private void ShowTestForm()
		{
			TestForm testForm = new TestForm();
			testForm.ShowDialog();
			testForm.Dispose();
		}

		private void ShowReconnectErrors(Dictionary<string, string> errors)
		{
			using (ErrorDisplayForm errorDisplayForm = new ErrorDisplayForm())
			{
				int count = errors.Count;
				// A single error gets a different caption from several.
				string caption = (count == 1) ? LazyStringTable.BIr() : LazyStringTable.BIR();
				errorDisplayForm.ShowErrorDetails(this, errors, LazyStringTable.BIS(), caption);
			}
		}

		public void ShowStatusMessage(string message)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => this.ShowStatusMessageCore(message)));
				return;
			}
			this.ShowStatusMessageCore(message);
		}

		private void ShowStatusMessageCore(string message)
		{
			Logger.ShowMessage(this, message);
		}

		private bool ShowTrialOverMessage()
		{
			if (Logger.IsStandard())
			{
				return false;
			}
			// Shown at most once per day stamp. The stored stamp is moved to today, so a later
			// call on the same day does not find it smaller.
			if (WinSqlPref.GetInstance().TrialMsg < FileHelper.GetDayStamp())
			{
				string message = Strings.ThirtyDayTrialOver;
				this.ShowStatusMessage(message);
				FileHelper.OpenUrl(SqlFragments.GetInstance().GetQualifiedName(AppSettings.GetInstance().GetConnectionInfo()));
				WinSqlPref.GetInstance().TrialMsg = FileHelper.GetDayStamp();
				WinSqlPref.GetInstance().Save();
				// Returning true tells CheckNews to skip the news for this run.
				return true;
			}
			return false;
		}

		public void ShowMessageSafe(string message, string caption)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => this.ShowMessageCore(message, caption)));
				return;
			}
			this.ShowMessageCore(message, caption);
		}

		private void ShowMessageCore(string message, string caption)
		{
			Logger.ShowMessage(this, message, caption);
		}

		private void CheckNews()
		{
			// Runs on its own thread, started at the end of Startup, and first waits 5000 ms (5
			// seconds).
			Thread.Sleep(5000);
			if (this.ShowTrialOverMessage())
			{
				return;
			}
			string promoText = NewsChecker.GetInstance().FetchNews();
			if (string.IsNullOrEmpty(promoText))
			{
				return;
			}
			try
			{
				// The promotion is shown on the UI thread. A failure to show it is only logged.
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(() => this.ShowPromotion(promoText)));
				}
				else
				{
					this.ShowPromotion(promoText);
				}
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, ex.Message);
			}
		}

		private void ShowPromotion(string promoText)
		{
			RichMessageForm richMessageForm = new RichMessageForm();
			// Only a result of 1 records the news id.
			if (richMessageForm.ShowRichMessage(this, LazyStringTable.BIs(), promoText, true) == 1)
			{
				NewsChecker.GetInstance().SaveLastNewsId();
			}
			richMessageForm.Dispose();
		}

		public void ShowQueryPopup(IWin32Window owner)
		{
			// The anchor is the main window's bottom-left corner.
			Point point = new Point(this.Location.X, this.Location.Y + this.Height);
			this.ShowQueryPopupAt(point, owner);
		}

		public void ShowQueryPopupAt(Point location, IWin32Window owner)
		{
			if (WinSqlPref.GetInstance().HideQueryRunning)
			{
				return;
			}
			// Show is called only while the splash is hidden, so its owner is the one given on the
			// first show.
			if (!this.runnerSplash.Visible)
			{
				this.runnerSplash.Show(owner);
			}
			// The splash sits 20 px right of the anchor, with its bottom 20 px above it. For
			// example, a window at (100, 50) with height 600 and a splash of height 80 gives
			// anchor (100, 650) and a splash at left 120, top 550.
			this.runnerSplash.Left = location.X + 20;
			this.runnerSplash.Top = location.Y - (this.runnerSplash.Height + 20);
		}

		public void OpenSupportUrl(string server, string user)
		{
			// Null arguments fall back to the stored connection info, then to a fixed default. The
			// user name is percent-encoded, so "a b" becomes "a%20b".
			if (server == null)
			{
				server = AppSettings.GetInstance().GetConnectionInfo().ServerAddress;
			}
			if (user == null)
			{
				user = AppSettings.GetInstance().GetConnectionInfo().UserName;
			}
			if (server == null)
			{
				server = LazyStringTable.E();
			}
			if (user == null)
			{
				user = LazyStringTable.E();
			}
			string text = LazyStringTable.BIT() + server + LazyStringTable.BIt() + Uri.EscapeDataString(user) + LazyStringTable.BIU() + FileHelper.GetVersion();
			FileHelper.OpenUrl(text);
		}

		private void OnExitClicked(object sender, EventArgs e)
		{
			base.Close();
		}

		private QueryEditorForm GetActiveEditor()
		{
			return base.ActiveMdiChild as QueryEditorForm;
		}

		public FindDialog GetHelperWindow()
		{
			// FindDialog hides instead of closing on a user close, so one instance is reused. A
			// new one is made only after the old one has been disposed.
			if (this.findDialog == null || this.findDialog.IsDisposed)
			{
				this.findDialog = new FindDialog();
			}
			return this.findDialog;
		}

		public static MainForm GetInstance()
		{
			return MainForm.instance ?? (MainForm.instance = new MainForm());
		}

		public Point GetBottomRightLocation()
		{
			return new Point(this.Location.X + base.Width, this.Location.Y + base.Height);
		}

		private void OnToggleAiTabClicked(object sender, EventArgs e)
		{
			if (!Logger.IsPro())
			{
				this.aiTabMenuItem.Enabled = false;
				return;
			}
			bool hide;
			// The menu text holds the state: while it reads the hide text the tab is showing, so
			// this click hides it.
			if (this.aiTabMenuItem.Text.Equals(this.hideAiTabText))
			{
				this.aiTabMenuItem.Text = this.showAiTabText;
				this.aiTabMenuItem.CheckState = CheckState.Unchecked;
				hide = true;
			}
			else
			{
				this.aiTabMenuItem.Text = this.hideAiTabText;
				this.aiTabMenuItem.CheckState = CheckState.Checked;
				hide = false;
			}
			foreach (Form form in base.MdiChildren)
			{
				QueryEditorForm editor = form as QueryEditorForm;
				// Only editors in the loaded state are updated.
				if (editor != null && editor.IsLoadedState())
				{
					editor.SetAiChatVisible(hide);
				}
			}
			this.aiChatViewMenuItem.Enabled = !hide;
			// The preference stores visibility, which is the inverse of hide.
			WinSqlPref.GetInstance().AiChatTabVisible = !hide;
			WinSqlPref.GetInstance().Save();
		}

		private void OnHeartbeatTick(object sender, EventArgs e)
		{
			// Raised every 300000 ms (5 minutes) once StartDiscovery has enabled the timer. Peers
			// receiving this type only show a message.
			this.BroadcastPresence(LazyStringTable.BIg());
		}

		private void OnChangeCaseClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			// The lower-case item also uses this handler and passes false.
			bool upper = sender == this.upperCaseMenuItem;
			if (editor != null)
			{
				editor.ChangeSelectionCase(upper);
			}
		}

		private void OnViewPaneClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			ToolStripMenuItem toolStripMenuItem = null;
			bool flag;
			if (editor != null)
			{
				// Only the five view items are wired to this handler, and each got a Tag in
				// InitMenuImages.
				toolStripMenuItem = (sender as ToolStripMenuItem);
				flag = (toolStripMenuItem != null);
			}
			else
			{
				flag = false;
			}
			if (flag)
			{
				editor.SelectTabByName(toolStripMenuItem.Tag.ToString());
			}
		}

		private void OnCheckNewVersionClicked(object sender, EventArgs e)
		{
			using (UpdateCheckDialog updateCheckDialog = new UpdateCheckDialog())
			{
				updateCheckDialog.ShowDialog(this);
			}
		}

		private void OnCloseConnectionClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.CloseSession();
				return;
			}
		}

		private void OnCommentClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				// The comment item carries the tag tested here and passes true. The uncomment item
				// carries another tag and passes false. Both items need a Tag for the Equals call.
				editor.ToggleLineComments(toolStripMenuItem != null && toolStripMenuItem.Tag.Equals(LazyStringTable.RK()));
				return;
			}
		}

		private void OnCloseWindowClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				// This is also the handler of the parent Close item, so clicking Close itself
				// closes the window.
				editor.Close();
				editor.Dispose();
			}
		}

		private void OnReconnectClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.RestoreSessionState(true);
				return;
			}
		}

		private void OnContactSupportClicked(object sender, EventArgs e)
		{
			string version = FileHelper.GetVersion();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(LazyStringTable.BIu()).Append(LazyStringTable.BIV()).Append(LazyStringTable.BIv()).Append(LazyStringTable.BIW()).Append(LazyStringTable.BIw()).Append(version).Append(LazyStringTable.BIW()).Append(LazyStringTable.BIX()).Append(Logger.GetEditionName()).Append(LazyStringTable.BIW());
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				string text = editor.BuildServerInfo();
				stringBuilder.Append(text).Append(LazyStringTable.BIW());
			}
			else
			{
				stringBuilder.Append(LazyStringTable.BIx());
			}
			try
			{
				// The built text is handed to the shell. If nothing starts, the error is shown
				// instead.
				Process.Start(stringBuilder.ToString());
			}
			catch (Exception ex)
			{
				Logger.ShowError(LazyStringTable.BIY() + ex.Message);
			}
		}

		private void OnCopyAllClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.CopyAll();
				return;
			}
		}

		private void OnCreateDatabagsClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowGenerateDialog();
				return;
			}
		}

		private void OnCustomizeShortcutsClicked(object sender, EventArgs e)
		{
			// The customize item itself is excluded, matched by its text.
			List<string> excluded = new List<string>
			{
				this.customizeShortcutsMenuItem.Text
			};
			this.shortcutCustomizer.ShowShortcutEditor(this.menuStrip.Items, excluded);
		}

		private void OnDatabagsViewerClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowCompareDialog();
			}
		}

		private void OnDataDiffClicked(object sender, EventArgs e)
		{
			if (!this.CheckProEdition())
			{
				return;
			}
			using (DataDiffWizardForm dataDiffWizardForm = new DataDiffWizardForm())
			{
				dataDiffWizardForm.ShowWizard(this);
			}
		}

		private void OnDatabaseSearchClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowObjectSearch();
				return;
			}
		}

		private void OnDdlWizardClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowDependencyDialog();
				return;
			}
		}

		private void OnDebugClicked(object sender, EventArgs e)
		{
			this.ShowTestForm();
		}

		private void OnExecuteLastQueryClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.RunSelection();
				return;
			}
		}

		private void OnExportInsertScriptsClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.EditStoredRoutine();
				return;
			}
		}

		private void OnExportToDbClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowExportDialog(sender, e);
				return;
			}
		}

		private void OnManageFileExtensionsClicked(object sender, EventArgs e)
		{
			string text = Path.Combine(FileHelper.GetInstallFolder(), LazyStringTable.BIy());
			// When this file exists in the install folder it is started instead of the built-in
			// form.
			if (File.Exists(text))
			{
				try
				{
					Process.Start(text);
					return;
				}
				catch (Exception ex)
				{
					Logger.ShowError(ex.Message);
					return;
				}
			}
			using (FileExtensionManagerForm fileExtensionManagerForm = new FileExtensionManagerForm())
			{
				fileExtensionManagerForm.ShowDialog(this);
			}
		}

		private void OnFindReplaceClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.RunSelection(toolStripMenuItem != null && toolStripMenuItem.Tag.Equals(LazyStringTable.aWV()));
				return;
			}
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// In KeepResult mode nothing is saved; only the client session is shut down.
			if (CommandLineOptions.Instance().KeepResult)
			{
				ClientSession.GetInstance().Shutdown();
				return;
			}
			try
			{
				StatusWindow.GetInstance().ShowMessage(Strings.SavingSessions, this);
				// Lets the status text paint before SaveSessions blocks the UI thread.
				Logger.DoEvents();
				this.SaveSessions();
				StatusWindow.GetInstance().ShowMessage(LazyStringTable.E(), this);
				// Bounds are saved after SaveSessions has disposed the editors.
				int maximized = (base.WindowState == FormWindowState.Maximized) ? 1 : 0;
				AppSettings.GetInstance().SetWindowBounds(base.Height, base.Width, base.Left, base.Top, maximized);
				AppSettings.GetInstance().Save();
				ClientSession.GetInstance().Shutdown();
			}
			catch (Exception ex)
			{
				// Errors only go to the console, and the close is never cancelled.
				Console.WriteLine(LazyStringTable.BIZ() + ex.Message);
			}
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			Logger.Log(LazyStringTable.BIz() + Directory.GetCurrentDirectory());
			this.RestoreWindowBounds();
			base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			// The UI thread is named only if it has no name yet.
			if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
			{
				Thread.CurrentThread.Name = LazyStringTable.BiA();
			}
			// Recorded here, on the UI thread, for GetUiThreadId.
			this.SetUiThreadId(Thread.CurrentThread.ManagedThreadId);
			this.ApplyMenuVisibility();
		}

		private void OnImportExcelClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ExportToFile(null, null);
				return;
			}
		}

		private void OnImportTextClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowTableDialogFor(null, null);
				return;
			}
		}

		private void OnIndentClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ToggleLineComments2(toolStripMenuItem != null && toolStripMenuItem.Tag.Equals(LazyStringTable.RK()));
				return;
			}
		}

		private void OnTutorialVideosClicked(object sender, EventArgs e)
		{
			FileHelper.OpenUrl(SqlFragments.GetInstance().GetScriptSeparator());
		}

		private void OnHomePageClicked(object sender, EventArgs e)
		{
			FileHelper.OpenUrl(SqlFragments.GetInstance().GetScriptPrefix());
		}

		private void OnKnowledgeBaseClicked(object sender, EventArgs e)
		{
			FileHelper.OpenUrl(SqlFragments.GetInstance().GetScriptSuffix());
		}

		private void OnQueryPageNavigateClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.CycleComboSelection(toolStripMenuItem != null && toolStripMenuItem.Tag.Equals(LazyStringTable.RK()));
				return;
			}
		}

		private void OnNewQueryPageClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.OpenNewQueryTab();
				return;
			}
		}

		private void OnRegisterDriversClicked(object sender, EventArgs e)
		{
			using (DriverInstallerForm driverInstallerForm = new DriverInstallerForm(true))
			{
				driverInstallerForm.ShowDialog(this);
			}
		}

		private void OnBackupClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowObjectPickerDialog();
				return;
			}
		}

		private void OnRestoreClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ConfirmAndRunAsync();
				return;
			}
		}

		private void OnOpenFileExistingClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.OnOpenFileClicked(null, null);
				return;
			}
		}

		private void OnOpenFileNewConnectionClicked(object sender, EventArgs e)
		{
			string text = FileHelper.SelectFile(LazyStringTable.Tn(), null, true, null, null);
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			this.OpenQueryEditor(null, true, text);
		}

		private void OnStartupTimerTick(object sender, EventArgs e)
		{
			// Disabled first, so the 250 ms startup timer fires only once. Startup therefore runs
			// once the message loop is running.
			this.startupTimer.Enabled = false;
			Logger.Log(LazyStringTable.Bia());
			try
			{
				this.Startup();
			}
			catch (Exception ex)
			{
				// A startup failure is logged and reported, and the window stays open.
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.BiB() + ex.Message);
				Logger.ShowError(Strings.WinsqlRanIntoAnUnrecoverableErrorPleaseRestartCont);
			}
		}

		private void OnExplainSqlClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.GetScriptText(sender, e);
				return;
			}
		}

		private void OnRunExportTemplateClicked(object sender, EventArgs e)
		{
			ExecuteTemplateForm executeTemplateForm = new ExecuteTemplateForm();
			executeTemplateForm.ShowDialog(this);
		}

		private void OnSaveAsClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.SaveQuery(true, LazyStringTable.E());
				return;
			}
		}

		private void OnSaveWorkbookClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.SaveAll(sender == this.saveWorkbookAsMenuItem);
				return;
			}
		}

		private void OnSchedulerClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowSettingsPanel();
				return;
			}
		}

		private void OnSchemaDiffClicked(object sender, EventArgs e)
		{
			if (!this.CheckProEdition())
			{
				return;
			}
			using (SchemaDiffWizardForm schemaDiffWizardForm = new SchemaDiffWizardForm())
			{
				schemaDiffWizardForm.ShowWizard(this);
			}
		}

		private void OnScriptingWizardClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowFindDialog();
				return;
			}
		}

		private void OnSqlWizardClicked(object sender, EventArgs e)
		{
			bool newQuery;
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			// The last-query item passes false. The new-query item, and any other sender, pass
			// true.
			if (toolStripMenuItem != null && toolStripMenuItem.Tag.Equals(LazyStringTable.aWV()))
			{
				newQuery = false;
			}
			else
			{
				newQuery = true;
			}
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.InsertGeneratedSql(newQuery);
				return;
			}
		}

		private void OnTipOfTheDayClicked(object sender, EventArgs e)
		{
		}

		private void OnToggleCommitClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ToggleAutoCommit();
				return;
			}
		}

		private void OnUndoClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.UndoEdit();
				return;
			}
		}

		private void OnRegisterClicked(object sender, EventArgs e)
		{
			// Reset first, so a cancelled registration reads as false in VerifyLicense.
			this.registered = false;
			using (RegistrationForm registrationForm = new RegistrationForm())
			{
				this.registered = registrationForm.ShowRegistration(this);
				if (this.registered)
				{
					ServerKind kind = AppSettings.GetInstance().GetConnectionInfo().GetServerKind();
					// A follow-up URL is opened only for the Standard and Professional kinds, site
					// or not.
					string text = (kind == ServerKind.Standard || kind == ServerKind.StandardSite || kind == ServerKind.Professional || kind == ServerKind.ProfessionalSite) ? SqlFragments.GetInstance().GetEncodedValue(AppSettings.GetInstance().GetConnectionInfo()) : null;
					if (!string.IsNullOrEmpty(text))
					{
						FileHelper.OpenUrl(text);
					}
					string text2 = FileHelper.Translate(Strings.NeedToRestartWinSQL);
					if (Logger.Confirm(text2, LazyStringTable.adY()))
					{
						// Exit skips OnFormClosing, as in ShowMessageAndExit. The state below is
						// set only when the user declines the restart.
						Environment.Exit(0);
					}
					Logger.LicenseState = CheckState2.Registered;
				}
			}
		}

		private void UpdateEditionMenus()
		{
			this.saveNamedQueryMenuItem.Enabled = Logger.IsPro();
			this.resultsInQueryTabMenuItem.Enabled = Logger.IsStandard();
			this.switchViewMenuItem.Enabled = Logger.IsPro();
			this.explainSqlMenuItem.Enabled = Logger.IsStandard();
		}

		public void HideQueryPopup()
		{
			this.runnerSplash.Hide();
		}

		private void WaitForSessions()
		{
			int num = base.MdiChildren.Length;
			// Polls up to 100 times, 1000 ms apart, so it waits at most about 100 seconds.
			for (int i = 0; i < 100; i++)
			{
				// Counts every MDI child and subtracts the editors already loaded.
				int pending = num;
				foreach (Form form in base.MdiChildren)
				{
					QueryEditorForm editor = form as QueryEditorForm;
					if (editor != null && editor.IsLoadedState())
					{
						pending--;
					}
				}
				if (pending <= 0)
				{
					break;
				}
				Thread.Sleep(1000);
			}
			StatusWindow.GetInstance().ShowMessage(LazyStringTable.E(), null);
		}

		private void ApplyMenuVisibility()
		{
			string text = Path.Combine(FileHelper.GetInstallFolder(), LazyStringTable.Bib());
			// A marker file in the install folder disables the ODBC manager item.
			if (File.Exists(text))
			{
				this.odbcManagerMenuItem.Enabled = false;
			}
			this.debugMenuItem.Visible = Logger.IsDebug();
			this.tipOfTheDayMenuItem.Visible = false;
			this.helpSeparator2.Visible = false;
			this.publishHtmlMenuItem.Visible = false;
			this.recentFilesMenuItem.Visible = false;
			this.manageFileExtensionsMenuItem.Visible = false;
		}

		public bool IsUpdateAvailable()
		{
			bool result;
			try
			{
				string text = FileHelper.DownloadText(SqlFragments.GetInstance().GetScriptFooter());
				if (!string.IsNullOrEmpty(text))
				{
					char[] separator = new char[]
					{
						'.'
					};
					string[] array = text.Trim().Split(separator);
					string[] array2 = FileHelper.GetVersion().Trim().Split(separator);
					// Only four-part versions are compared, and only by the fourth part. For
					// example, a.b.c.140 from the server against a.b.c.139 here counts as newer.
					if (array.Length == 4 && array2.Length == 4)
					{
						int latest = int.Parse(array[3]);
						int current = int.Parse(array2[3]);
						result = (current < latest);
					}
					else
					{
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				// Download or parse errors are logged and count as no update.
				Logger.Log(LazyStringTable.BiC() + ex.Message);
				result = false;
			}
			return result;
		}

		private void OnMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
		}

		private void OnMenuDropDownOpening(object sender, EventArgs e)
		{
			if (sender == this.viewMenu)
			{
				// Bit 1 of the layout flags marks the integrated view. The tag set here is what
				// OnSwitchViewClicked reads.
				bool flag = (AppSettings.GetInstance().GetLayoutFlags() & 1) == 1;
				if (flag)
				{
					this.switchViewMenuItem.Tag = LazyStringTable.Bic();
					this.switchViewMenuItem.Text = Strings.SwitchToClassicView;
					return;
				}
				this.switchViewMenuItem.Tag = LazyStringTable.yw();
				this.switchViewMenuItem.Text = Strings.SwitchToIntegratedView;
			}
		}

		private void OnCopyClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.CopySelection();
				return;
			}
		}

		private void OnCutClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.CutSelection();
				return;
			}
		}

		private void OnOptionsClicked(object sender, EventArgs e)
		{
			using (OptionsForm optionsForm = new OptionsForm())
			{
				if (optionsForm.ShowForSettings(AppSettings.GetInstance().GetSettings()))
				{
					foreach (Form form in base.MdiChildren)
					{
						QueryEditorForm editor = form as QueryEditorForm;
						if (editor != null)
						{
							editor.ApplyEditorSettings();
						}
					}
				}
			}
		}

		private void OnPasteClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.PasteSelection();
				return;
			}
		}

		private void OnSelectAllClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.SelectAllInActiveControl();
				return;
			}
		}

		private void OnOpenDataFolderClicked(object sender, EventArgs e)
		{
			string text = FileHelper.GetDataFolder();
			try
			{
				Process.Start(text);
			}
			catch (Exception ex)
			{
				Logger.ShowError(ex.Message);
			}
		}

		public void OnOpenOdbcManager(object sender, EventArgs e)
		{
			string text = Path.Combine(Environment.SystemDirectory, LazyStringTable.BiD());
			try
			{
				Process.Start(text);
			}
			catch (Exception ex)
			{
				Logger.ShowError(ex.Message);
			}
		}

		public void ShowJdbcGateway(object sender, EventArgs e)
		{
			if (!ClientSession.GetInstance().EnsureGateway())
			{
				Logger.ShowMessage(this, Strings.UnableToLaunchJdbcGatewayReferToTheLogsForExactErr);
				return;
			}
			ConnectionListForm connectionListForm = new ConnectionListForm();
			connectionListForm.ShowDialog();
		}

		private void OnPrintClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ExecuteDefaultAction();
				return;
			}
		}

		private void OnRunQueryClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				if (toolStripMenuItem != null && toolStripMenuItem.Tag != null && toolStripMenuItem.Tag.Equals(LazyStringTable.RK()))
				{
					editor.SetResultsToGrid(sender, e);
					return;
				}
				if (toolStripMenuItem != null && toolStripMenuItem.Tag != null && toolStripMenuItem.Tag.Equals(LazyStringTable.aWV()))
				{
					editor.SetResultsToText(sender, e);
					return;
				}
				if (toolStripMenuItem != null && toolStripMenuItem.Tag != null && toolStripMenuItem.Tag.Equals(LazyStringTable.aWv()))
				{
					editor.SetResultsToNewWindow(sender, e);
					return;
				}
				editor.RunQuery(null);
			}
		}

		private void OnResultsInQueryTabClicked(object sender, EventArgs e)
		{
			if (!this.CheckStandardEdition())
			{
				return;
			}
			// Any state other than Unchecked, including Indeterminate, becomes Unchecked.
			CheckState checkState = (this.resultsInQueryTabMenuItem.CheckState != CheckState.Unchecked) ? CheckState.Unchecked : CheckState.Checked;
			this.resultsInQueryTabMenuItem.CheckState = checkState;
			AppSettings.GetInstance().SetResultsInQueryTab(this.resultsInQueryTabMenuItem.CheckState == CheckState.Checked);
			foreach (Form form in base.MdiChildren)
			{
				QueryEditorForm editor = form as QueryEditorForm;
				if (editor != null)
				{
					editor.LayoutPanels(AppSettings.GetInstance().GetLayoutFlags());
				}
			}
		}

		private void OnSaveClicked(object sender, EventArgs e)
		{
			this.SaveActiveQuery();
		}

		private void OnSaveNamedQueryClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.SaveAsNamedQuery();
				return;
			}
		}

		private async void OnRefreshCatalogClicked(object sender, EventArgs e)
		{
			// The handler is async void, so the catch keeps a failed refresh from escaping to the
			// UI thread's context.
			try
			{
				QueryEditorForm editor = this.GetActiveEditor();
				if (editor != null)
				{
					await editor.RunQueryAsync(true, false, true);
				}
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.BSd() + FileHelper.DescribeException(ex));
			}
		}

		private void OnSwitchViewClicked(object sender, EventArgs e)
		{
			string tag = (string)this.switchViewMenuItem.Tag;
			// With no tag set, nothing changes.
			if (string.IsNullOrEmpty(tag))
			{
				return;
			}
			// The tag set while integrated view is on turns it off; the other tag turns it on.
			AppSettings.GetInstance().SetIntegratedView(!tag.Equals(LazyStringTable.Bic()));
			AppSettings.GetInstance().Save();
			foreach (Form form in base.MdiChildren)
			{
				QueryEditorForm editor = form as QueryEditorForm;
				if (editor != null)
				{
					editor.ApplyLayout(AppSettings.GetInstance().GetLayoutFlags());
				}
			}
		}

		public void OpenQueryInActiveChild(string path)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.OpenFile(path, true);
			}
		}

		private bool RestoreSessions()
		{
			// Read-only settings, disabled session keeping or Quiet each skip restoring.
			if (AppSettings.GetInstance().IsReadOnly)
			{
				Logger.Log(LazyStringTable.Bid());
				return false;
			}
			if (!AppSettings.GetInstance().GetSettings().KeepSessions())
			{
				Logger.Log(LazyStringTable.BiE());
				return false;
			}
			if (CommandLineOptions.Instance().Quiet)
			{
				Logger.Log(LazyStringTable.Bie());
				return false;
			}
			string text = App.Connections.ConnectionInfo.GetSessionFilePath();
			if (!File.Exists(text))
			{
				Logger.Log(LazyStringTable.BiF());
				return false;
			}
			string error;
			WinSqlSessions winSqlSessions = FileHelper.DeserializeXml(text, typeof(WinSqlSessions), out error) as WinSqlSessions;
			// An unreadable session file is reported to the user with the deserializer's error.
			if (winSqlSessions == null)
			{
				Logger.ShowMessage(this, LazyStringTable.Bif() + error);
				return false;
			}
			if (winSqlSessions.TotalChildren == 0)
			{
				return false;
			}
			int num = 0;
			// Slots are numbered from 1 to TotalChildren. A missing or unreadable slot file is
			// logged and skipped.
			for (int i = 1; i <= winSqlSessions.TotalChildren; i++)
			{
				App.Connections.ConnectionInfo slot = new App.Connections.ConnectionInfo(LazyStringTable.BiG(), i, 0, 0);
				string slotPath = slot.GetFilePath();
				if (!File.Exists(slotPath))
				{
					Logger.Log(Logger.LogLevel.Error2, LazyStringTable.Big() + slotPath);
				}
				else
				{
					ConnParamHolder connParamHolder = new ConnParamHolder();
					connParamHolder = (FileHelper.DeserializeXml(slotPath, connParamHolder.GetType(), out error) as ConnParamHolder);
					if (connParamHolder == null)
					{
						Logger.Log(Logger.LogLevel.Error2, LazyStringTable.BiH() + slotPath);
					}
					else
					{
						num++;
						// The status message is shown once, before the first restored editor.
						if (num == 1)
						{
							StatusWindow.GetInstance().ShowMessage(LazyStringTable.Bih(), this);
							Logger.DoEvents();
						}
						QueryEditorForm editor = null;
						try
						{
							// Opened without connecting. ReconnectSessions connects the editors
							// later on its own thread.
							editor = this.OpenQueryEditor(connParamHolder, false, null);
							editor.RestoreQuerySet(slot);
							connParamHolder.ParentControl = editor;
						}
						catch (Exception ex)
						{
							Logger.Log(Logger.LogLevel.Error2, LazyStringTable.BiI() + ex.Message);
							if (editor != null)
							{
								editor.AllowMultipleResults = true;
								editor.Close();
								editor.Dispose();
							}
						}
					}
				}
			}
			if (num == 0)
			{
				return false;
			}
			// ActiveIndex is -1 when no child was active, and out-of-range values are skipped.
			if (winSqlSessions.ActiveIndex >= 0 && winSqlSessions.ActiveIndex < base.MdiChildren.Length)
			{
				try
				{
					base.MdiChildren[winSqlSessions.ActiveIndex].BringToFront();
				}
				catch (Exception ex2)
				{
					Logger.Log(Logger.LogLevel.Error2, LazyStringTable.Bii() + ex2.Message);
				}
			}
			StatusWindow.GetInstance().ShowMessage(Strings.EstablishingConnection, null);
			Logger.DoEvents();
			// Connecting happens off the UI thread, so this returns true before any connection is
			// made.
			Thread thread = new Thread(new ThreadStart(this.ReconnectSessions));
			thread.Name = LazyStringTable.BiJ();
			thread.Start();
			return true;
		}

		public void OpenOrActivateSession(ConnectionSettings settings)
		{
			foreach (Form form in base.MdiChildren)
			{
				QueryEditorForm editor = form as QueryEditorForm;
				// A matching editor loads the settings and comes to the front instead of a new one
				// opening.
				if (editor != null && editor.IsSameConnection(settings.DataSourceName, settings.Uid))
				{
					editor.LoadTextSource(settings);
					editor.BringToFront();
					return;
				}
			}
			ConnParamHolder connParams = settings.ToConnParamHolder();
			connParams.StartingScript = settings.Database;
			this.OpenQueryEditor(connParams, true, null);
		}

		public void StartJdbcGateway()
		{
			if (WinSqlPref.GetInstance().DisableJdbc)
			{
				return;
			}
			// In debug mode, a monitor port other than 34500 stops the gateway and moves polling
			// to 34500. It then returns without starting the gateway here.
			int port = ServerMonitor.GetInstance().GetPort();
			if (port != 34500 && Logger.IsDebug())
			{
				ClientSession.GetInstance().StopGateway();
				ServerMonitor.GetInstance().SetPort(34500);
				ServerMonitor.GetInstance().StartPolling();
				return;
			}
			int result;
			try
			{
				result = ClientSession.GetInstance().StartGateway(port);
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.Bij() + ex.Message);
				return;
			}
			// A start result of 1 counts as success; any other value is logged.
			if (result == 1)
			{
				Logger.Log(LazyStringTable.BiK());
				ServerMonitor.GetInstance().StartPolling();
				return;
			}
			Logger.Log(Logger.LogLevel.Error2, LazyStringTable.Bik() + result);
		}

		private void Startup()
		{
			// isBeta is set only in the constructor, to true, so VerifyLicense is skipped here.
			if (this.isBeta)
			{
				Logger.LicenseState = CheckState2.Trial;
			}
			else if (!this.VerifyLicense())
			{
				// A failed license check ends the process with exit code 1000.
				Environment.Exit(1000);
			}
			Scintilla.SetDestroyHandleBehavior(true);
			this.UpdateTitle();
			this.shortcutCustomizer = new ShortcutCustomizer();
			this.shortcutCustomizer.LoadMenu(this.menuStrip);
			new Thread(new ThreadStart(this.StartJdbcGateway)).Start();
			Logger.Log(LazyStringTable.BiL());
			Console.WriteLine(LazyStringTable.Bil());
			CommandLineOptions.Instance().Execute();
			// In KeepResult mode the command-line run's exit code is passed on and the window
			// closes at once. OnFormClosing then only shuts the session down.
			if (CommandLineOptions.Instance().KeepResult)
			{
				Logger.Log(LazyStringTable.BiM());
				if (CommandLineOptions.Instance().ExitCode != 0)
				{
					Logger.Log(LazyStringTable.Bim() + CommandLineOptions.Instance().ExitCode);
					Environment.ExitCode = CommandLineOptions.Instance().ExitCode;
					Logger.Log(LazyStringTable.BiN());
				}
				LogFileManager.GetInstance().FlushAll();
				LogFileManager.GetInstance().CloseAll();
				base.Close();
				return;
			}
			DebugWindow.Instance().Log(LazyStringTable.E(), -1);
			Logger.Log(LazyStringTable.Bin());
			this.StartDiscovery();
			Logger.Log(LazyStringTable.BiO());
			// The palette must exist before any editor opens, because OpenQueryEditor reads its
			// DockPlacement.
			this.InitPalette();
			this.UpdateEditionMenus();
			Logger.Log(LazyStringTable.Bio());
			StatusWindow.GetInstance().ShowMessage(Strings.LoadingWinSQL, this);
			Logger.DoEvents();
			try
			{
				// Fallback order: saved sessions, then the command line, then one editor with the
				// input file.
				if (!this.RestoreSessions())
				{
					Logger.Log(LazyStringTable.BiP());
					if (!this.OpenFromCommandLine())
					{
						Logger.Log(LazyStringTable.Bip());
						this.OpenQueryEditor(null, true, CommandLineOptions.Instance().InputFile);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.BiQ() + ex.Message);
				// A failure here also skips the update check and the news thread.
				return;
			}
			this.CheckForUpdates(false);
			new Thread(new ThreadStart(this.CheckNews)).Start();
			this.FocusActiveEditor();
		}

		public void RefreshDocking()
		{
			this.explorer.RefreshNamedQueries();
		}

		public void HideDocking()
		{
			this.explorer.RefreshSavedGrids();
		}

		public void ResetDocking()
		{
			if (this.explorer != null)
			{
				this.explorer.RefreshRecentFiles();
			}
		}

		private void SaveActiveQuery()
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.SaveQuery(false, LazyStringTable.E());
			}
		}

		private void SaveSessions()
		{
			// The same three settings as in RestoreSessions disable saving.
			if (!AppSettings.GetInstance().GetSettings().KeepSessions())
			{
				return;
			}
			if (CommandLineOptions.Instance().Quiet)
			{
				return;
			}
			if (AppSettings.GetInstance().IsReadOnly)
			{
				return;
			}
			DateTime now = DateTime.Now;
			// Old slot files are removed first, so slots left by an earlier, larger session are
			// not restored.
			FileHelper.ClearFolder(FileHelper.GetSessionFolder());
			int num = 1;
			int activeIndex = -1;
			foreach (Form form in base.MdiChildren)
			{
				QueryEditorForm editor = form as QueryEditorForm;
				// activeIndex is the zero-based position among the editors saved so far. For
				// example, the third saved editor gives 2.
				if (base.ActiveMdiChild == form)
				{
					activeIndex = num - 1;
				}
				if (editor != null)
				{
					// num grows only for editors, so slot numbers run from 1 to n without gaps.
					App.Connections.ConnectionInfo slot = new App.Connections.ConnectionInfo(LazyStringTable.E(), num++, 0, 0);
					editor.SaveWorkspace(slot);
				}
			}
			WinSqlSessions winSqlSessions = new WinSqlSessions();
			winSqlSessions.SavedOn = DateTime.Now;
			// SavedDuration covers writing the editor workspaces.
			winSqlSessions.SavedDuration = DateTime.Now - now;
			winSqlSessions.TotalChildren = base.MdiChildren.Length;
			winSqlSessions.ActiveIndex = activeIndex;
			FileHelper.SerializeXml(winSqlSessions, App.Connections.ConnectionInfo.GetSessionFilePath());
			foreach (Form form2 in base.MdiChildren)
			{
				QueryEditorForm editor2 = form2 as QueryEditorForm;
				if (editor2 != null)
				{
					// Editors are disposed only after the session file is written.
					editor2.Dispose();
				}
			}
		}

		private void BroadcastPresence(string messageType)
		{
			// Nothing is sent unless StartDiscovery created udpDiscovery.
			if (this.udpDiscovery == null)
			{
				return;
			}
			string message = Dns.GetHostName() + LazyStringTable.ajY() + AppSettings.GetInstance().GetConnectionInfo().ServerAddress + LazyStringTable.ajY() + messageType;
			this.udpDiscovery.BroadcastAsync(message);
		}

		private void FocusActiveEditor()
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.FocusEditor();
				return;
			}
		}

		private string UpdateTitle()
		{
			DateTime dateTime = new DateTime(2026, 6, 1);
			// A beta build past the fixed cutoff shows a message and closes the main window.
			if (this.isBeta && dateTime < DateTime.Now)
			{
				Logger.ShowMessage(null, Strings.BetaVersionHasExpired);
				this.Close();
				return LazyStringTable.E();
			}
			string text = LazyStringTable.Biq();
			// The title suffix is the beta cutoff, the trial days left, or the edition name, in
			// that order of priority.
			if (this.isBeta)
			{
				text = text + LazyStringTable.BiR() + dateTime.ToLongDateString();
			}
			else if (this.trialDaysLeft > 0)
			{
				text = text + LazyStringTable.oN() + string.Format(Strings.DaysLeftForTrial, this.trialDaysLeft);
			}
			else
			{
				text = text + LazyStringTable.Rh() + Logger.GetEditionName() + LazyStringTable.Qp();
			}
			base.Text = text;
			return text;
		}

		/// <summary>
		/// SetDocumentTitle under its obfuscated name, as the status bar calls it.
		/// </summary>
		public void A(string fileName, bool modified)
		{
			this.SetDocumentTitle(fileName, modified);
		}

		public void SetDocumentTitle(string fileName, bool modified)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				this.UpdateTitle();
				return;
			}
			// With this preference the title is just the file name, with no modified marker.
			if (WinSqlPref.GetInstance().DisplayJustFileNameInTitle)
			{
				base.Text = Path.GetFileName(fileName);
				return;
			}
			// UpdateTitle sets the base title. It is then extended with the file name and, when
			// modified, a marker.
			string text = this.UpdateTitle();
			base.Text = text + LazyStringTable.oN() + fileName + (modified ? LazyStringTable.rE() : LazyStringTable.E());
		}

		/// <summary>
		/// Returns true for Standard. Otherwise it shows the upgrade message and returns false.
		/// </summary>
		public bool CheckStandardEdition()
		{
			if (Logger.IsStandard())
			{
				return true;
			}
			string caption = FileHelper.Translate(LazyStringTable.Bir());
			using (RichMessageForm richMessageForm = new RichMessageForm())
			{
				richMessageForm.ShowRichMessage(this, caption, Resources.AvailableInStandard, false);
			}
			return false;
		}

		public bool CheckProEdition()
		{
			if (Logger.IsPro())
			{
				return true;
			}
			string caption = FileHelper.Translate(LazyStringTable.Bir());
			using (RichMessageForm richMessageForm = new RichMessageForm())
			{
				richMessageForm.ShowRichMessage(this, caption, Resources.AvailableInPro, false);
			}
			return false;
		}

		private void StartDiscovery()
		{
			string key = AppSettings.GetInstance().GetConnectionInfo().ServerAddress;
			LicenseChecker licenseChecker = new LicenseChecker();
			// Discovery starts only when the key is not valid, no marker file exists in the data
			// folder, and the key type is Standard or Professional.
			if (licenseChecker.IsValidKey(key))
			{
				return;
			}
			string path = Path.Combine(FileHelper.GetDataFolder(), LazyStringTable.BiS());
			if (File.Exists(path))
			{
				return;
			}
			ServerKind kind = licenseChecker.GetKeyType(key);
			if (kind == ServerKind.Standard || kind == ServerKind.Professional)
			{
				try
				{
					this.udpDiscovery = new UdpDiscovery(this);
					this.udpDiscovery.Start();
					this.BroadcastPresence(LazyStringTable.yX());
					// The heartbeat starts only after the first broadcast succeeds.
					this.heartbeatTimer.Enabled = true;
				}
				catch (Exception ex)
				{
					Logger.Log(Logger.LogLevel.Error2, ex.Message);
				}
			}
		}

		private void OnHelpClicked(object sender, EventArgs e)
		{
			FileHelper.OpenUrl(LazyStringTable.Bis());
		}

		private void OnApplyTemplateClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowQuickInfo();
				return;
			}
		}

		private void OnDataAccessObjectsClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowTableDialog();
				return;
			}
		}

		private void OnCreateTableClicked(object sender, EventArgs e)
		{
			QueryEditorForm editor = this.GetActiveEditor();
			if (editor != null)
			{
				editor.ShowSchemaDialog();
				return;
			}
		}

		private void LocalizeMenus()
		{
			this.menuStrip.Text = Strings.Menustrip;
			this.fileMenu.Text = Strings.File;
			this.newConnectionMenuItem.Text = Strings.NewConnection;
			this.newQueryPageMenuItem.Text = Strings.NewQueryPage;
			this.openFileNewConnectionMenuItem.Text = Strings.OpenFileInNewConnection;
			this.openFileExistingConnectionMenuItem.Text = Strings.OpenFileInExistingConnection;
			this.odbcManagerMenuItem.Text = Strings.MenuOpenOdbcManager;
			this.jdbcManagerMenuItem.Text = Strings.OpenJdbcManager;
			this.openDataFolderMenuItem.Text = Strings.OpenDataFolder;
			this.manageFileExtensionsMenuItem.Text = Strings.ManageFileExtensions;
			this.saveMenuItem.Text = Strings.Save;
			this.saveAsMenuItem.Text = Strings.SaveAs;
			this.saveNamedQueryMenuItem.Text = Strings.SaveNamedQuery2;
			this.saveWorkbookMenuItem.Text = Strings.SaveWorkbook;
			this.saveWorkbookAsMenuItem.Text = Strings.SaveWorkbookAs;
			this.closeMenuItem.Text = Strings.Close;
			this.closeWindowMenuItem.Text = Strings.WindowDbConnection;
			this.closeConnectionMenuItem.Text = Strings.DbConnection;
			this.reconnectMenuItem.Text = Strings.Reconnect;
			this.printMenuItem.Text = Strings.Print;
			this.recentFilesMenuItem.Text = Strings.RecentFiles;
			this.exitMenuItem.Text = Strings.EXit;
			this.debugMenuItem.Text = Strings.Debug;
			this.editMenu.Text = Strings.Edit;
			this.undoMenuItem.Text = Strings.Undo;
			this.cutMenuItem.Text = Strings.CuT;
			this.copyMenuItem.Text = Strings.Copy;
			this.copyAllMenuItem.Text = Strings.CopyAll;
			this.pasteMenuItem.Text = Strings.Paste;
			this.selectAllMenuItem.Text = Strings.SelectAll;
			this.commentBlockMenuItem.Text = Strings.CommentBlock;
			this.uncommentBlockMenuItem.Text = Strings.UncommentBlock;
			this.indentMenuItem.Text = Strings.IndentCode;
			this.undentMenuItem.Text = Strings.UndentCode;
			this.upperCaseMenuItem.Text = Strings.UpperCase;
			this.lowerCaseMenuItem.Text = Strings.LowerCase;
			this.findMenuItem.Text = Strings.Find;
			this.replaceMenuItem.Text = Strings.Replace;
			this.optionsMenuItem.Text = Strings.Options2;
			this.viewMenu.Text = Strings.MenuView;
			this.queryViewMenuItem.Text = Strings.Query;
			this.resultsViewMenuItem.Text = Strings.Results;
			this.catalogViewMenuItem.Text = Strings.Catalog;
			this.historyViewMenuItem.Text = Strings.History;
			this.aiChatViewMenuItem.Text = Strings.AiChat;
			this.refreshCatalogMenuItem.Text = Strings.RefreshCatalog;
			this.switchViewMenuItem.Text = Strings.SwitchView;
			this.newTableWizardMenuItem.Text = Strings.NewTableWizard;
			this.nextQueryPageMenuItem.Text = Strings.NextQueryPage;
			this.previousQueryPageMenuItem.Text = Strings.PreviousQueryPage;
			// InitMenuImages later replaces this text according to the saved AI tab preference.
			this.aiTabMenuItem.Text = Strings.HideAiTab;
			this.queryMenu.Text = Strings.Query2;
			this.executeMenuItem.Text = Strings.Execute;
			this.executeLastQueryMenuItem.Text = Strings.ExecuteLastQuery;
			this.cancelMenuItem.Text = Strings.Cancel;
			this.queryNewPageMenuItem.Text = Strings.MenuNewQueryPage;
			this.runInTextMenuItem.Text = Strings.RunQueryInText;
			this.runInGridMenuItem.Text = Strings.RunQueryInGrid;
			this.runInFormMenuItem.Text = Strings.RunQueryInForm;
			this.resultsInQueryTabMenuItem.Text = Strings.ViewResultsInQueryTab;
			this.importExportMenuItem.Text = Strings.ImportExport;
			this.exportToDbMenuItem.Text = Strings.ExportToExternalDb;
			this.exportInsertScriptsMenuItem.Text = Strings.ExportInsertScripts;
			this.importTextMenuItem.Text = Strings.ImportFromTextFile;
			this.importExcelMenuItem.Text = Strings.ImportFromMsExcel;
			this.publishHtmlMenuItem.Text = Strings.PublishAsHtml;
			this.explainSqlMenuItem.Text = Strings.ExplainSql;
			this.applyTemplateMenuItem.Text = Strings.ApplyCodeTemplate;
			this.toggleCommitMenuItem.Text = Strings.ToggleCommitMode;
			this.toolsMenu.Text = Strings.Tools;
			this.sqlWizardMenuItem.Text = Strings.SqlWizard2;
			this.newQueryWizardMenuItem.Text = Strings.NewQuery;
			this.lastQueryWizardMenuItem.Text = Strings.LastQuery;
			this.scriptingWizardMenuItem.Text = Strings.ScriptingWizard2;
			this.dataAccessObjectsMenuItem.Text = Strings.DataAccessObjects;
			this.databaseDiffMenuItem.Text = Strings.DatabaseDiff;
			this.schemaDiffMenuItem.Text = Strings.SchemaDiff;
			this.dataDiffMenuItem.Text = Strings.DataDiff;
			this.dataToGoMenuItem.Text = Strings.DataToGo;
			this.createDatabagsMenuItem.Text = Strings.CreateDatabags;
			this.databagsViewerMenuItem.Text = Strings.DatabagsViewer;
			this.databaseSearchMenuItem.Text = Strings.DataBaseSearch;
			this.ddlWizardMenuItem.Text = Strings.DdLGenerationWizard;
			this.schedulerMenuItem.Text = Strings.ScheduleR;
			this.offlineBackupMenuItem.Text = Strings.OfflineBackup;
			this.backupMenuItem.Text = Strings.Backup2;
			this.restoreMenuItem.Text = Strings.Restore2;
			this.createTableMenuItem.Text = Strings.CreateNewTable;
			this.runExportTemplateMenuItem.Text = Strings.RunEXportTemplate;
			this.codeTemplatesMenuItem.Text = Strings.CodeTemplates;
			this.customizeShortcutsMenuItem.Text = Strings.CustomizeShortcuts2;
			this.windowMenu.Text = Strings.Window;
			this.helpMenu.Text = Strings.Help;
			this.helpMenuItem.Text = Strings.WinsqlHelp;
			this.contactSupportMenuItem.Text = Strings.ContactSupportViaEmail;
			this.internetResourcesMenuItem.Text = Strings.InternetResources;
			this.homePageMenuItem.Text = Strings.WinsqlHome;
			this.knowledgeBaseMenuItem.Text = Strings.KnowledgeBase;
			this.tutorialVideosMenuItem.Text = Strings.TutorialVideos;
			this.tipOfTheDayMenuItem.Text = Strings.TipOfTheDay;
			this.registerMenuItem.Text = Strings.RegisterWinsql2;
			this.registerDriversMenuItem.Text = Strings.RegisterOdbcDrivers;
			this.checkNewVersionMenuItem.Text = Strings.CheckForNewVersion2;
			this.aboutMenuItem.Text = Strings.About;
			// UpdateTitle replaces this title during Startup.
			this.Text = Strings.Winsql;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.menuStrip = new MenuStrip();
			this.fileMenu = new ToolStripMenuItem();
			this.newConnectionMenuItem = new ToolStripMenuItem();
			this.newQueryPageMenuItem = new ToolStripMenuItem();
			this.fileSeparator1 = new ToolStripSeparator();
			this.openFileNewConnectionMenuItem = new ToolStripMenuItem();
			this.openFileExistingConnectionMenuItem = new ToolStripMenuItem();
			this.fileSeparator2 = new ToolStripSeparator();
			this.odbcManagerMenuItem = new ToolStripMenuItem();
			this.jdbcManagerMenuItem = new ToolStripMenuItem();
			this.openDataFolderMenuItem = new ToolStripMenuItem();
			this.manageFileExtensionsMenuItem = new ToolStripMenuItem();
			this.fileSeparator3 = new ToolStripSeparator();
			this.saveMenuItem = new ToolStripMenuItem();
			this.saveAsMenuItem = new ToolStripMenuItem();
			this.saveNamedQueryMenuItem = new ToolStripMenuItem();
			this.saveWorkbookMenuItem = new ToolStripMenuItem();
			this.saveWorkbookAsMenuItem = new ToolStripMenuItem();
			this.fileSeparator4 = new ToolStripSeparator();
			this.closeMenuItem = new ToolStripMenuItem();
			this.closeWindowMenuItem = new ToolStripMenuItem();
			this.closeConnectionMenuItem = new ToolStripMenuItem();
			this.reconnectMenuItem = new ToolStripMenuItem();
			this.fileSeparator5 = new ToolStripSeparator();
			this.printMenuItem = new ToolStripMenuItem();
			this.fileSeparator6 = new ToolStripSeparator();
			this.recentFilesMenuItem = new ToolStripMenuItem();
			this.exitMenuItem = new ToolStripMenuItem();
			this.debugMenuItem = new ToolStripMenuItem();
			this.editMenu = new ToolStripMenuItem();
			this.undoMenuItem = new ToolStripMenuItem();
			this.editSeparator1 = new ToolStripSeparator();
			this.cutMenuItem = new ToolStripMenuItem();
			this.copyMenuItem = new ToolStripMenuItem();
			this.copyAllMenuItem = new ToolStripMenuItem();
			this.pasteMenuItem = new ToolStripMenuItem();
			this.selectAllMenuItem = new ToolStripMenuItem();
			this.editSeparator2 = new ToolStripSeparator();
			this.commentBlockMenuItem = new ToolStripMenuItem();
			this.uncommentBlockMenuItem = new ToolStripMenuItem();
			this.editSeparator3 = new ToolStripSeparator();
			this.indentMenuItem = new ToolStripMenuItem();
			this.undentMenuItem = new ToolStripMenuItem();
			this.editSeparator4 = new ToolStripSeparator();
			this.upperCaseMenuItem = new ToolStripMenuItem();
			this.lowerCaseMenuItem = new ToolStripMenuItem();
			this.editSeparator5 = new ToolStripSeparator();
			this.findMenuItem = new ToolStripMenuItem();
			this.replaceMenuItem = new ToolStripMenuItem();
			this.editSeparator6 = new ToolStripSeparator();
			this.optionsMenuItem = new ToolStripMenuItem();
			this.viewMenu = new ToolStripMenuItem();
			this.queryViewMenuItem = new ToolStripMenuItem();
			this.resultsViewMenuItem = new ToolStripMenuItem();
			this.catalogViewMenuItem = new ToolStripMenuItem();
			this.historyViewMenuItem = new ToolStripMenuItem();
			this.aiChatViewMenuItem = new ToolStripMenuItem();
			this.viewSeparator1 = new ToolStripSeparator();
			this.refreshCatalogMenuItem = new ToolStripMenuItem();
			this.viewSeparator2 = new ToolStripSeparator();
			this.switchViewMenuItem = new ToolStripMenuItem();
			this.newTableWizardMenuItem = new ToolStripMenuItem();
			this.viewSeparator3 = new ToolStripSeparator();
			this.nextQueryPageMenuItem = new ToolStripMenuItem();
			this.previousQueryPageMenuItem = new ToolStripMenuItem();
			this.aiTabMenuItem = new ToolStripMenuItem();
			this.queryMenu = new ToolStripMenuItem();
			this.executeMenuItem = new ToolStripMenuItem();
			this.executeLastQueryMenuItem = new ToolStripMenuItem();
			this.cancelMenuItem = new ToolStripMenuItem();
			this.queryNewPageMenuItem = new ToolStripMenuItem();
			this.querySeparator1 = new ToolStripSeparator();
			this.runInTextMenuItem = new ToolStripMenuItem();
			this.runInGridMenuItem = new ToolStripMenuItem();
			this.runInFormMenuItem = new ToolStripMenuItem();
			this.querySeparator2 = new ToolStripSeparator();
			this.resultsInQueryTabMenuItem = new ToolStripMenuItem();
			this.querySeparator3 = new ToolStripSeparator();
			this.importExportMenuItem = new ToolStripMenuItem();
			this.exportToDbMenuItem = new ToolStripMenuItem();
			this.exportInsertScriptsMenuItem = new ToolStripMenuItem();
			this.importExportSeparator = new ToolStripSeparator();
			this.importTextMenuItem = new ToolStripMenuItem();
			this.importExcelMenuItem = new ToolStripMenuItem();
			this.publishHtmlMenuItem = new ToolStripMenuItem();
			this.explainSqlMenuItem = new ToolStripMenuItem();
			this.applyTemplateMenuItem = new ToolStripMenuItem();
			this.querySeparator4 = new ToolStripSeparator();
			this.toggleCommitMenuItem = new ToolStripMenuItem();
			this.toolsMenu = new ToolStripMenuItem();
			this.sqlWizardMenuItem = new ToolStripMenuItem();
			this.newQueryWizardMenuItem = new ToolStripMenuItem();
			this.lastQueryWizardMenuItem = new ToolStripMenuItem();
			this.scriptingWizardMenuItem = new ToolStripMenuItem();
			this.dataAccessObjectsMenuItem = new ToolStripMenuItem();
			this.databaseDiffMenuItem = new ToolStripMenuItem();
			this.schemaDiffMenuItem = new ToolStripMenuItem();
			this.dataDiffMenuItem = new ToolStripMenuItem();
			this.dataToGoMenuItem = new ToolStripMenuItem();
			this.createDatabagsMenuItem = new ToolStripMenuItem();
			this.databagsViewerMenuItem = new ToolStripMenuItem();
			this.databaseSearchMenuItem = new ToolStripMenuItem();
			this.ddlWizardMenuItem = new ToolStripMenuItem();
			this.schedulerMenuItem = new ToolStripMenuItem();
			this.offlineBackupMenuItem = new ToolStripMenuItem();
			this.backupMenuItem = new ToolStripMenuItem();
			this.restoreMenuItem = new ToolStripMenuItem();
			this.createTableMenuItem = new ToolStripMenuItem();
			this.runExportTemplateMenuItem = new ToolStripMenuItem();
			this.toolsSeparator = new ToolStripSeparator();
			this.codeTemplatesMenuItem = new ToolStripMenuItem();
			this.customizeShortcutsMenuItem = new ToolStripMenuItem();
			this.windowMenu = new ToolStripMenuItem();
			this.helpMenu = new ToolStripMenuItem();
			this.helpMenuItem = new ToolStripMenuItem();
			this.contactSupportMenuItem = new ToolStripMenuItem();
			this.internetResourcesMenuItem = new ToolStripMenuItem();
			this.homePageMenuItem = new ToolStripMenuItem();
			this.knowledgeBaseMenuItem = new ToolStripMenuItem();
			this.tutorialVideosMenuItem = new ToolStripMenuItem();
			this.helpSeparator1 = new ToolStripSeparator();
			this.tipOfTheDayMenuItem = new ToolStripMenuItem();
			this.helpSeparator2 = new ToolStripSeparator();
			this.registerMenuItem = new ToolStripMenuItem();
			this.registerDriversMenuItem = new ToolStripMenuItem();
			this.helpSeparator3 = new ToolStripSeparator();
			this.checkNewVersionMenuItem = new ToolStripMenuItem();
			this.aboutMenuItem = new ToolStripMenuItem();
			this.startupTimer = new System.Windows.Forms.Timer(this.components);
			this.heartbeatTimer = new System.Windows.Forms.Timer(this.components);
			this.menuStrip.SuspendLayout();
			base.SuspendLayout();
			this.menuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.fileMenu,
				this.editMenu,
				this.viewMenu,
				this.queryMenu,
				this.toolsMenu,
				this.windowMenu,
				this.helpMenu
			});
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = LazyStringTable.BiT();
			this.menuStrip.Size = new Size(747, 24);
			this.menuStrip.TabIndex = 1;
			this.menuStrip.Text = LazyStringTable.Bit();
			this.menuStrip.ItemClicked += this.OnMenuItemClicked;
			this.fileMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.newConnectionMenuItem,
				this.newQueryPageMenuItem,
				this.fileSeparator1,
				this.openFileNewConnectionMenuItem,
				this.openFileExistingConnectionMenuItem,
				this.fileSeparator2,
				this.odbcManagerMenuItem,
				this.jdbcManagerMenuItem,
				this.openDataFolderMenuItem,
				this.manageFileExtensionsMenuItem,
				this.fileSeparator3,
				this.saveMenuItem,
				this.saveAsMenuItem,
				this.saveNamedQueryMenuItem,
				this.saveWorkbookMenuItem,
				this.saveWorkbookAsMenuItem,
				this.fileSeparator4,
				this.closeMenuItem,
				this.reconnectMenuItem,
				this.fileSeparator5,
				this.printMenuItem,
				this.fileSeparator6,
				this.recentFilesMenuItem,
				this.exitMenuItem,
				this.debugMenuItem
			});
			this.fileMenu.Name = LazyStringTable.aJk();
			this.fileMenu.Size = new Size(37, 20);
			this.fileMenu.Text = LazyStringTable.BiU();
			this.newConnectionMenuItem.Name = LazyStringTable.aJl();
			this.newConnectionMenuItem.ShortcutKeys = ((Keys.Control | Keys.Alt) | Keys.N);
			this.newConnectionMenuItem.Size = new Size(295, 22);
			this.newConnectionMenuItem.Text = LazyStringTable.Biu();
			this.newConnectionMenuItem.Click += this.OnNewConnectionClicked;
			this.newQueryPageMenuItem.Name = LazyStringTable.aJm();
			this.newQueryPageMenuItem.ShortcutKeys = (Keys.Control | Keys.N);
			this.newQueryPageMenuItem.Size = new Size(295, 22);
			this.newQueryPageMenuItem.Text = LazyStringTable.BiV();
			this.newQueryPageMenuItem.Click += this.OnNewQueryPageClicked;
			this.fileSeparator1.Name = LazyStringTable.Biv();
			this.fileSeparator1.Size = new Size(292, 6);
			this.openFileNewConnectionMenuItem.Name = LazyStringTable.aJn();
			this.openFileNewConnectionMenuItem.ShortcutKeys = ((Keys.Control | Keys.Alt) | Keys.O);
			this.openFileNewConnectionMenuItem.Size = new Size(295, 22);
			this.openFileNewConnectionMenuItem.Text = LazyStringTable.BiW();
			this.openFileNewConnectionMenuItem.Click += this.OnOpenFileNewConnectionClicked;
			this.openFileExistingConnectionMenuItem.Name = LazyStringTable.aJo();
			this.openFileExistingConnectionMenuItem.ShortcutKeys = (Keys.Control | Keys.O);
			this.openFileExistingConnectionMenuItem.Size = new Size(295, 22);
			this.openFileExistingConnectionMenuItem.Text = LazyStringTable.aJO();
			this.openFileExistingConnectionMenuItem.Click += this.OnOpenFileExistingClicked;
			this.fileSeparator2.Name = LazyStringTable.Biw();
			this.fileSeparator2.Size = new Size(292, 6);
			this.odbcManagerMenuItem.Name = LazyStringTable.BiX();
			this.odbcManagerMenuItem.Size = new Size(295, 22);
			this.odbcManagerMenuItem.Text = LazyStringTable.Bix();
			this.odbcManagerMenuItem.Click += this.OnOpenOdbcManager;
			this.jdbcManagerMenuItem.Name = LazyStringTable.BiY();
			this.jdbcManagerMenuItem.Size = new Size(295, 22);
			this.jdbcManagerMenuItem.Text = LazyStringTable.Biy();
			this.jdbcManagerMenuItem.Click += this.ShowJdbcGateway;
			this.openDataFolderMenuItem.Name = LazyStringTable.BiZ();
			this.openDataFolderMenuItem.Size = new Size(295, 22);
			this.openDataFolderMenuItem.Text = LazyStringTable.Biz();
			this.openDataFolderMenuItem.Click += this.OnOpenDataFolderClicked;
			this.manageFileExtensionsMenuItem.Name = LazyStringTable.BJA();
			this.manageFileExtensionsMenuItem.Size = new Size(295, 22);
			this.manageFileExtensionsMenuItem.Text = LazyStringTable.BJa();
			this.manageFileExtensionsMenuItem.Click += this.OnManageFileExtensionsClicked;
			this.fileSeparator3.Name = LazyStringTable.BJB();
			this.fileSeparator3.Size = new Size(292, 6);
			this.saveMenuItem.Name = LazyStringTable.aJP();
			this.saveMenuItem.ShortcutKeys = (Keys.Control | Keys.S);
			this.saveMenuItem.Size = new Size(295, 22);
			this.saveMenuItem.Text = LazyStringTable.aTT();
			this.saveMenuItem.Click += this.OnSaveClicked;
			this.saveAsMenuItem.Name = LazyStringTable.aJQ();
			this.saveAsMenuItem.Size = new Size(295, 22);
			this.saveAsMenuItem.Text = LazyStringTable.BJb();
			this.saveAsMenuItem.Click += this.OnSaveAsClicked;
			this.saveNamedQueryMenuItem.Name = LazyStringTable.aJR();
			this.saveNamedQueryMenuItem.Size = new Size(295, 22);
			this.saveNamedQueryMenuItem.Text = LazyStringTable.BJC();
			this.saveNamedQueryMenuItem.Click += this.OnSaveNamedQueryClicked;
			this.saveWorkbookMenuItem.Name = LazyStringTable.aJS();
			this.saveWorkbookMenuItem.ShortcutKeys = ((Keys.Control | Keys.Shift) | Keys.S);
			this.saveWorkbookMenuItem.Size = new Size(295, 22);
			this.saveWorkbookMenuItem.Text = LazyStringTable.aJr();
			this.saveWorkbookMenuItem.Click += this.OnSaveWorkbookClicked;
			this.saveWorkbookAsMenuItem.Name = LazyStringTable.aJT();
			this.saveWorkbookAsMenuItem.Size = new Size(295, 22);
			this.saveWorkbookAsMenuItem.Text = LazyStringTable.BJc();
			this.saveWorkbookAsMenuItem.Click += this.OnSaveWorkbookClicked;
			this.fileSeparator4.Name = LazyStringTable.BJD();
			this.fileSeparator4.Size = new Size(292, 6);
			this.closeMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.closeWindowMenuItem,
				this.closeConnectionMenuItem
			});
			this.closeMenuItem.Name = LazyStringTable.aJU();
			this.closeMenuItem.Size = new Size(295, 22);
			this.closeMenuItem.Text = LazyStringTable.ZG();
			this.closeMenuItem.Click += this.OnCloseWindowClicked;
			this.closeWindowMenuItem.Name = LazyStringTable.BJd();
			this.closeWindowMenuItem.Size = new Size(214, 22);
			this.closeWindowMenuItem.Text = LazyStringTable.BJE();
			this.closeWindowMenuItem.Click += this.OnCloseWindowClicked;
			this.closeConnectionMenuItem.Name = LazyStringTable.BJe();
			this.closeConnectionMenuItem.Size = new Size(214, 22);
			this.closeConnectionMenuItem.Text = LazyStringTable.BJF();
			this.closeConnectionMenuItem.Click += this.OnCloseConnectionClicked;
			this.reconnectMenuItem.Name = LazyStringTable.aJu();
			this.reconnectMenuItem.Size = new Size(295, 22);
			this.reconnectMenuItem.Text = LazyStringTable.BJf();
			this.reconnectMenuItem.Click += this.OnReconnectClicked;
			this.fileSeparator5.Name = LazyStringTable.BJG();
			this.fileSeparator5.Size = new Size(292, 6);
			this.printMenuItem.Name = LazyStringTable.aJV();
			this.printMenuItem.ShortcutKeys = (Keys.Control | Keys.P);
			this.printMenuItem.Size = new Size(295, 22);
			this.printMenuItem.Text = LazyStringTable.BJg();
			this.printMenuItem.Click += this.OnPrintClicked;
			this.fileSeparator6.Name = LazyStringTable.BJH();
			this.fileSeparator6.Size = new Size(292, 6);
			this.recentFilesMenuItem.Name = LazyStringTable.aJW();
			this.recentFilesMenuItem.Size = new Size(295, 22);
			this.recentFilesMenuItem.Text = LazyStringTable.aJv();
			this.exitMenuItem.Name = LazyStringTable.aJX();
			this.exitMenuItem.Size = new Size(295, 22);
			this.exitMenuItem.Text = LazyStringTable.BJh();
			this.exitMenuItem.Click += this.OnExitClicked;
			this.debugMenuItem.Name = LazyStringTable.BJI();
			this.debugMenuItem.Size = new Size(295, 22);
			this.debugMenuItem.Text = LazyStringTable.EM();
			this.debugMenuItem.Click += this.OnDebugClicked;
			this.editMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.undoMenuItem,
				this.editSeparator1,
				this.cutMenuItem,
				this.copyMenuItem,
				this.copyAllMenuItem,
				this.pasteMenuItem,
				this.selectAllMenuItem,
				this.editSeparator2,
				this.commentBlockMenuItem,
				this.uncommentBlockMenuItem,
				this.editSeparator3,
				this.indentMenuItem,
				this.undentMenuItem,
				this.editSeparator4,
				this.upperCaseMenuItem,
				this.lowerCaseMenuItem,
				this.editSeparator5,
				this.findMenuItem,
				this.replaceMenuItem,
				this.editSeparator6,
				this.optionsMenuItem
			});
			this.editMenu.Name = LazyStringTable.aJx();
			this.editMenu.Size = new Size(39, 20);
			this.editMenu.Text = LazyStringTable.Bbg();
			this.undoMenuItem.Name = LazyStringTable.aJY();
			this.undoMenuItem.ShortcutKeys = (Keys.Control | Keys.Z);
			this.undoMenuItem.Size = new Size(246, 22);
			this.undoMenuItem.Text = LazyStringTable.BJi();
			this.undoMenuItem.Click += this.OnUndoClicked;
			this.editSeparator1.Name = LazyStringTable.BJJ();
			this.editSeparator1.Size = new Size(243, 6);
			this.cutMenuItem.Name = LazyStringTable.aJZ();
			this.cutMenuItem.ShortcutKeys = (Keys.Control | Keys.X);
			this.cutMenuItem.Size = new Size(246, 22);
			this.cutMenuItem.Text = LazyStringTable.BJj();
			this.cutMenuItem.Click += this.OnCutClicked;
			this.copyMenuItem.Name = LazyStringTable.aJz();
			this.copyMenuItem.ShortcutKeys = (Keys.Control | Keys.C);
			this.copyMenuItem.Size = new Size(246, 22);
			this.copyMenuItem.Text = LazyStringTable.BBb();
			this.copyMenuItem.Click += this.OnCopyClicked;
			this.copyAllMenuItem.Name = LazyStringTable.aja();
			this.copyAllMenuItem.ShortcutKeys = ((Keys.Control | Keys.Alt) | Keys.C);
			this.copyAllMenuItem.Size = new Size(246, 22);
			this.copyAllMenuItem.Text = LazyStringTable.BJK();
			this.copyAllMenuItem.Click += this.OnCopyAllClicked;
			this.pasteMenuItem.Name = LazyStringTable.ajB();
			this.pasteMenuItem.ShortcutKeys = (Keys.Control | Keys.V);
			this.pasteMenuItem.Size = new Size(246, 22);
			this.pasteMenuItem.Text = LazyStringTable.BJk();
			this.pasteMenuItem.Click += this.OnPasteClicked;
			this.selectAllMenuItem.Name = LazyStringTable.ajC();
			this.selectAllMenuItem.ShortcutKeys = (Keys.Control | Keys.A);
			this.selectAllMenuItem.Size = new Size(246, 22);
			this.selectAllMenuItem.Text = LazyStringTable.BJL();
			this.selectAllMenuItem.Click += this.OnSelectAllClicked;
			this.editSeparator2.Name = LazyStringTable.BJl();
			this.editSeparator2.Size = new Size(243, 6);
			this.commentBlockMenuItem.Name = LazyStringTable.ajD();
			this.commentBlockMenuItem.ShortcutKeys = (Keys.Control | Keys.B);
			this.commentBlockMenuItem.Size = new Size(246, 22);
			this.commentBlockMenuItem.Tag = LazyStringTable.RK();
			this.commentBlockMenuItem.Text = LazyStringTable.BJM();
			this.commentBlockMenuItem.Click += this.OnCommentClicked;
			this.uncommentBlockMenuItem.Name = LazyStringTable.ajE();
			this.uncommentBlockMenuItem.ShortcutKeys = ((Keys.Control | Keys.Shift) | Keys.B);
			this.uncommentBlockMenuItem.Size = new Size(246, 22);
			this.uncommentBlockMenuItem.Tag = LazyStringTable.aWV();
			this.uncommentBlockMenuItem.Text = LazyStringTable.BJm();
			this.uncommentBlockMenuItem.Click += this.OnCommentClicked;
			this.editSeparator3.Name = LazyStringTable.BJN();
			this.editSeparator3.Size = new Size(243, 6);
			this.indentMenuItem.Name = LazyStringTable.ajF();
			this.indentMenuItem.ShortcutKeys = ((Keys.Control | Keys.Shift) | Keys.I);
			this.indentMenuItem.Size = new Size(246, 22);
			this.indentMenuItem.Tag = LazyStringTable.RK();
			this.indentMenuItem.Text = LazyStringTable.aje();
			this.indentMenuItem.Click += this.OnIndentClicked;
			this.undentMenuItem.Name = LazyStringTable.ajG();
			this.undentMenuItem.ShortcutKeys = ((Keys.Control | Keys.Shift) | Keys.U);
			this.undentMenuItem.Size = new Size(246, 22);
			this.undentMenuItem.Tag = LazyStringTable.aWV();
			this.undentMenuItem.Text = LazyStringTable.ajf();
			this.undentMenuItem.Click += this.OnIndentClicked;
			this.editSeparator4.Name = LazyStringTable.BJn();
			this.editSeparator4.Size = new Size(243, 6);
			this.upperCaseMenuItem.Name = LazyStringTable.ajH();
			this.upperCaseMenuItem.Size = new Size(246, 22);
			this.upperCaseMenuItem.Text = LazyStringTable.ajg();
			this.upperCaseMenuItem.Click += this.OnChangeCaseClicked;
			this.lowerCaseMenuItem.Name = LazyStringTable.ajI();
			this.lowerCaseMenuItem.Size = new Size(246, 22);
			this.lowerCaseMenuItem.Text = LazyStringTable.ajh();
			this.lowerCaseMenuItem.Click += this.OnChangeCaseClicked;
			this.editSeparator5.Name = LazyStringTable.BJO();
			this.editSeparator5.Size = new Size(243, 6);
			this.findMenuItem.Name = LazyStringTable.aji();
			this.findMenuItem.ShortcutKeys = (Keys.Control | Keys.F);
			this.findMenuItem.Size = new Size(246, 22);
			this.findMenuItem.Tag = LazyStringTable.RK();
			this.findMenuItem.Text = LazyStringTable.BJo();
			this.findMenuItem.Click += this.OnFindReplaceClicked;
			this.replaceMenuItem.Name = LazyStringTable.ajJ();
			this.replaceMenuItem.ShortcutKeys = (Keys.Control | Keys.R);
			this.replaceMenuItem.Size = new Size(246, 22);
			this.replaceMenuItem.Tag = LazyStringTable.aWV();
			this.replaceMenuItem.Text = LazyStringTable.aHL();
			this.replaceMenuItem.Click += this.OnFindReplaceClicked;
			this.editSeparator6.Name = LazyStringTable.BJP();
			this.editSeparator6.Size = new Size(243, 6);
			this.optionsMenuItem.Name = LazyStringTable.ajj();
			this.optionsMenuItem.Size = new Size(246, 22);
			this.optionsMenuItem.Text = LazyStringTable.BJp();
			this.optionsMenuItem.Click += this.OnOptionsClicked;
			this.viewMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.queryViewMenuItem,
				this.resultsViewMenuItem,
				this.catalogViewMenuItem,
				this.historyViewMenuItem,
				this.aiChatViewMenuItem,
				this.viewSeparator1,
				this.refreshCatalogMenuItem,
				this.viewSeparator2,
				this.switchViewMenuItem,
				this.newTableWizardMenuItem,
				this.viewSeparator3,
				this.nextQueryPageMenuItem,
				this.previousQueryPageMenuItem,
				this.aiTabMenuItem
			});
			this.viewMenu.Name = LazyStringTable.ajK();
			this.viewMenu.Size = new Size(44, 20);
			this.viewMenu.Text = LazyStringTable.BJQ();
			this.queryViewMenuItem.Name = LazyStringTable.BJq();
			this.queryViewMenuItem.ShortcutKeys = (Keys.Alt | Keys.Y);
			this.queryViewMenuItem.Size = new Size(205, 22);
			this.queryViewMenuItem.Text = LazyStringTable.BJR();
			this.resultsViewMenuItem.Name = LazyStringTable.ajk();
			this.resultsViewMenuItem.ShortcutKeys = (Keys.Alt | Keys.R);
			this.resultsViewMenuItem.Size = new Size(205, 22);
			this.resultsViewMenuItem.Text = LazyStringTable.BJr();
			this.catalogViewMenuItem.Name = LazyStringTable.ajL();
			this.catalogViewMenuItem.ShortcutKeys = (Keys.Alt | Keys.C);
			this.catalogViewMenuItem.Size = new Size(205, 22);
			this.catalogViewMenuItem.Text = LazyStringTable.BJS();
			this.historyViewMenuItem.Name = LazyStringTable.ajl();
			this.historyViewMenuItem.ShortcutKeys = (Keys.Alt | Keys.O);
			this.historyViewMenuItem.Size = new Size(205, 22);
			this.historyViewMenuItem.Text = LazyStringTable.BJs();
			this.aiChatViewMenuItem.Name = LazyStringTable.ajm();
			this.aiChatViewMenuItem.ShortcutKeys = (Keys.Alt | Keys.I);
			this.aiChatViewMenuItem.Size = new Size(205, 22);
			this.aiChatViewMenuItem.Text = LazyStringTable.ajM();
			this.viewSeparator1.Name = LazyStringTable.BJT();
			this.viewSeparator1.Size = new Size(202, 6);
			this.refreshCatalogMenuItem.Name = LazyStringTable.ajn();
			this.refreshCatalogMenuItem.ShortcutKeys = Keys.F5;
			this.refreshCatalogMenuItem.Size = new Size(205, 22);
			this.refreshCatalogMenuItem.Text = LazyStringTable.BJt();
			this.refreshCatalogMenuItem.Click += this.OnRefreshCatalogClicked;
			this.viewSeparator2.Name = LazyStringTable.BJU();
			this.viewSeparator2.Size = new Size(202, 6);
			this.switchViewMenuItem.Name = LazyStringTable.ajo();
			this.switchViewMenuItem.Size = new Size(205, 22);
			this.switchViewMenuItem.Text = LazyStringTable.ajO();
			this.switchViewMenuItem.Click += this.OnSwitchViewClicked;
			this.newTableWizardMenuItem.Name = LazyStringTable.ajp();
			this.newTableWizardMenuItem.ShortcutKeys = (Keys.Alt | Keys.T);
			this.newTableWizardMenuItem.Size = new Size(205, 22);
			this.newTableWizardMenuItem.Text = LazyStringTable.ajP();
			this.viewSeparator3.Name = LazyStringTable.BJu();
			this.viewSeparator3.Size = new Size(202, 6);
			this.nextQueryPageMenuItem.Name = LazyStringTable.ajq();
			this.nextQueryPageMenuItem.ShortcutKeys = Keys.F10;
			this.nextQueryPageMenuItem.Size = new Size(205, 22);
			this.nextQueryPageMenuItem.Tag = LazyStringTable.RK();
			this.nextQueryPageMenuItem.Text = LazyStringTable.ajQ();
			this.nextQueryPageMenuItem.Click += this.OnQueryPageNavigateClicked;
			this.previousQueryPageMenuItem.Name = LazyStringTable.ajr();
			this.previousQueryPageMenuItem.ShortcutKeys = Keys.F9;
			this.previousQueryPageMenuItem.Size = new Size(205, 22);
			this.previousQueryPageMenuItem.Tag = LazyStringTable.aWV();
			this.previousQueryPageMenuItem.Text = LazyStringTable.ajR();
			this.previousQueryPageMenuItem.Click += this.OnQueryPageNavigateClicked;
			this.aiTabMenuItem.Name = LazyStringTable.BJV();
			this.aiTabMenuItem.Size = new Size(205, 22);
			this.aiTabMenuItem.Text = LazyStringTable.BJv();
			this.queryMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.executeMenuItem,
				this.executeLastQueryMenuItem,
				this.cancelMenuItem,
				this.queryNewPageMenuItem,
				this.querySeparator1,
				this.runInTextMenuItem,
				this.runInGridMenuItem,
				this.runInFormMenuItem,
				this.querySeparator2,
				this.resultsInQueryTabMenuItem,
				this.querySeparator3,
				this.importExportMenuItem,
				this.publishHtmlMenuItem,
				this.explainSqlMenuItem,
				this.applyTemplateMenuItem,
				this.querySeparator4,
				this.toggleCommitMenuItem
			});
			this.queryMenu.Name = LazyStringTable.ajS();
			this.queryMenu.Size = new Size(51, 20);
			this.queryMenu.Text = LazyStringTable.BJW();
			this.executeMenuItem.Name = LazyStringTable.ajs();
			this.executeMenuItem.ShortcutKeys = (Keys.Alt | Keys.X);
			this.executeMenuItem.Size = new Size(226, 22);
			this.executeMenuItem.Text = LazyStringTable.BCQ();
			this.executeMenuItem.Click += this.OnRunQueryClicked;
			this.executeLastQueryMenuItem.Name = LazyStringTable.ajt();
			this.executeLastQueryMenuItem.ShortcutKeys = Keys.F4;
			this.executeLastQueryMenuItem.Size = new Size(226, 22);
			this.executeLastQueryMenuItem.Text = LazyStringTable.ajT();
			this.executeLastQueryMenuItem.Click += this.OnExecuteLastQueryClicked;
			this.cancelMenuItem.Name = LazyStringTable.ajU();
			this.cancelMenuItem.Size = new Size(226, 22);
			this.cancelMenuItem.Text = LazyStringTable.aGW();
			this.queryNewPageMenuItem.Name = LazyStringTable.BJw();
			this.queryNewPageMenuItem.Size = new Size(226, 22);
			this.queryNewPageMenuItem.Text = LazyStringTable.aJM();
			this.queryNewPageMenuItem.Click += this.OnNewQueryPageClicked;
			this.querySeparator1.Name = LazyStringTable.BJX();
			this.querySeparator1.Size = new Size(223, 6);
			this.runInTextMenuItem.Name = LazyStringTable.BJx();
			this.runInTextMenuItem.Size = new Size(226, 22);
			this.runInTextMenuItem.Text = LazyStringTable.BJY();
			this.runInGridMenuItem.Name = LazyStringTable.BJy();
			this.runInGridMenuItem.Size = new Size(226, 22);
			this.runInGridMenuItem.Text = LazyStringTable.BJZ();
			this.runInFormMenuItem.Name = LazyStringTable.BJz();
			this.runInFormMenuItem.Size = new Size(226, 22);
			this.runInFormMenuItem.Text = LazyStringTable.BjA();
			this.querySeparator2.Name = LazyStringTable.Bja();
			this.querySeparator2.Size = new Size(223, 6);
			this.resultsInQueryTabMenuItem.Name = LazyStringTable.BjB();
			this.resultsInQueryTabMenuItem.Size = new Size(226, 22);
			this.resultsInQueryTabMenuItem.Text = LazyStringTable.Bjb();
			this.resultsInQueryTabMenuItem.Click += this.OnResultsInQueryTabClicked;
			this.querySeparator3.Name = LazyStringTable.BjC();
			this.querySeparator3.Size = new Size(223, 6);
			this.importExportMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.exportToDbMenuItem,
				this.exportInsertScriptsMenuItem,
				this.importExportSeparator,
				this.importTextMenuItem,
				this.importExcelMenuItem
			});
			this.importExportMenuItem.Name = LazyStringTable.Bjc();
			this.importExportMenuItem.Size = new Size(226, 22);
			this.importExportMenuItem.Text = LazyStringTable.BjD();
			this.exportToDbMenuItem.Name = LazyStringTable.Bjd();
			this.exportToDbMenuItem.Size = new Size(202, 22);
			this.exportToDbMenuItem.Text = LazyStringTable.BjE();
			this.exportToDbMenuItem.Click += this.OnExportToDbClicked;
			this.exportInsertScriptsMenuItem.Name = LazyStringTable.Bje();
			this.exportInsertScriptsMenuItem.Size = new Size(202, 22);
			this.exportInsertScriptsMenuItem.Text = LazyStringTable.BjF();
			this.exportInsertScriptsMenuItem.Click += this.OnExportInsertScriptsClicked;
			this.importExportSeparator.Name = LazyStringTable.Bjf();
			this.importExportSeparator.Size = new Size(199, 6);
			this.importTextMenuItem.Name = LazyStringTable.BjG();
			this.importTextMenuItem.Size = new Size(202, 22);
			this.importTextMenuItem.Text = LazyStringTable.Bjg();
			this.importTextMenuItem.Click += this.OnImportTextClicked;
			this.importExcelMenuItem.Name = LazyStringTable.BjH();
			this.importExcelMenuItem.Size = new Size(202, 22);
			this.importExcelMenuItem.Text = LazyStringTable.Bjh();
			this.importExcelMenuItem.Click += this.OnImportExcelClicked;
			this.publishHtmlMenuItem.Name = LazyStringTable.BjI();
			this.publishHtmlMenuItem.Size = new Size(226, 22);
			this.publishHtmlMenuItem.Text = LazyStringTable.Bji();
			this.explainSqlMenuItem.Name = LazyStringTable.BjJ();
			this.explainSqlMenuItem.Size = new Size(226, 22);
			this.explainSqlMenuItem.Text = LazyStringTable.Bjj();
			this.applyTemplateMenuItem.Name = LazyStringTable.ajV();
			this.applyTemplateMenuItem.ShortcutKeys = (Keys.Control | Keys.J);
			this.applyTemplateMenuItem.Size = new Size(226, 22);
			this.applyTemplateMenuItem.Text = LazyStringTable.aju();
			this.applyTemplateMenuItem.Click += this.OnApplyTemplateClicked;
			this.querySeparator4.Name = LazyStringTable.BjK();
			this.querySeparator4.Size = new Size(223, 6);
			this.toggleCommitMenuItem.Name = LazyStringTable.ajW();
			this.toggleCommitMenuItem.Size = new Size(226, 22);
			this.toggleCommitMenuItem.Text = LazyStringTable.ajv();
			this.toggleCommitMenuItem.Click += this.OnToggleCommitClicked;
			this.toolsMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.sqlWizardMenuItem,
				this.scriptingWizardMenuItem,
				this.dataAccessObjectsMenuItem,
				this.databaseDiffMenuItem,
				this.dataToGoMenuItem,
				this.databaseSearchMenuItem,
				this.ddlWizardMenuItem,
				this.schedulerMenuItem,
				this.offlineBackupMenuItem,
				this.createTableMenuItem,
				this.runExportTemplateMenuItem,
				this.toolsSeparator,
				this.codeTemplatesMenuItem,
				this.customizeShortcutsMenuItem
			});
			this.toolsMenu.Name = LazyStringTable.ajw();
			this.toolsMenu.Size = new Size(47, 20);
			this.toolsMenu.Text = LazyStringTable.Bjk();
			this.sqlWizardMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.newQueryWizardMenuItem,
				this.lastQueryWizardMenuItem
			});
			this.sqlWizardMenuItem.Name = LazyStringTable.BjL();
			this.sqlWizardMenuItem.Size = new Size(208, 22);
			this.sqlWizardMenuItem.Text = LazyStringTable.Bjl();
			this.newQueryWizardMenuItem.Name = LazyStringTable.BjM();
			this.newQueryWizardMenuItem.Size = new Size(145, 22);
			this.newQueryWizardMenuItem.Tag = LazyStringTable.RK();
			this.newQueryWizardMenuItem.Text = LazyStringTable.Bjm();
			this.newQueryWizardMenuItem.Click += this.OnSqlWizardClicked;
			this.lastQueryWizardMenuItem.Name = LazyStringTable.BjN();
			this.lastQueryWizardMenuItem.Size = new Size(145, 22);
			this.lastQueryWizardMenuItem.Tag = LazyStringTable.aWV();
			this.lastQueryWizardMenuItem.Text = LazyStringTable.Bjn();
			this.lastQueryWizardMenuItem.Click += this.OnSqlWizardClicked;
			this.scriptingWizardMenuItem.Name = LazyStringTable.BjO();
			this.scriptingWizardMenuItem.Size = new Size(208, 22);
			this.scriptingWizardMenuItem.Text = LazyStringTable.Bjo();
			this.scriptingWizardMenuItem.Click += this.OnScriptingWizardClicked;
			this.dataAccessObjectsMenuItem.Name = LazyStringTable.BjP();
			this.dataAccessObjectsMenuItem.Size = new Size(208, 22);
			this.dataAccessObjectsMenuItem.Text = LazyStringTable.Bjp();
			this.dataAccessObjectsMenuItem.Click += this.OnDataAccessObjectsClicked;
			this.databaseDiffMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.schemaDiffMenuItem,
				this.dataDiffMenuItem
			});
			this.databaseDiffMenuItem.Name = LazyStringTable.BjQ();
			this.databaseDiffMenuItem.Size = new Size(208, 22);
			this.databaseDiffMenuItem.Text = LazyStringTable.Bjq();
			this.schemaDiffMenuItem.Name = LazyStringTable.BjR();
			this.schemaDiffMenuItem.Size = new Size(150, 22);
			this.schemaDiffMenuItem.Text = LazyStringTable.Bjr();
			this.schemaDiffMenuItem.Click += this.OnSchemaDiffClicked;
			this.dataDiffMenuItem.Name = LazyStringTable.BjS();
			this.dataDiffMenuItem.Size = new Size(150, 22);
			this.dataDiffMenuItem.Text = LazyStringTable.Bjs();
			this.dataDiffMenuItem.Click += this.OnDataDiffClicked;
			this.dataToGoMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.createDatabagsMenuItem,
				this.databagsViewerMenuItem
			});
			this.dataToGoMenuItem.Name = LazyStringTable.BjT();
			this.dataToGoMenuItem.Size = new Size(208, 22);
			this.dataToGoMenuItem.Text = LazyStringTable.Bjt();
			this.createDatabagsMenuItem.Name = LazyStringTable.BjU();
			this.createDatabagsMenuItem.Size = new Size(173, 22);
			this.createDatabagsMenuItem.Text = LazyStringTable.Bju();
			this.createDatabagsMenuItem.Click += this.OnCreateDatabagsClicked;
			this.databagsViewerMenuItem.Name = LazyStringTable.BjV();
			this.databagsViewerMenuItem.Size = new Size(173, 22);
			this.databagsViewerMenuItem.Text = LazyStringTable.Bjv();
			this.databagsViewerMenuItem.Click += this.OnDatabagsViewerClicked;
			this.databaseSearchMenuItem.Name = LazyStringTable.BjW();
			this.databaseSearchMenuItem.Size = new Size(208, 22);
			this.databaseSearchMenuItem.Text = LazyStringTable.Bjw();
			this.databaseSearchMenuItem.Click += this.OnDatabaseSearchClicked;
			this.ddlWizardMenuItem.Name = LazyStringTable.BjX();
			this.ddlWizardMenuItem.Size = new Size(208, 22);
			this.ddlWizardMenuItem.Text = LazyStringTable.Bjx();
			this.ddlWizardMenuItem.Click += this.OnDdlWizardClicked;
			this.schedulerMenuItem.Name = LazyStringTable.BjY();
			this.schedulerMenuItem.Size = new Size(208, 22);
			this.schedulerMenuItem.Text = LazyStringTable.Bjy();
			this.schedulerMenuItem.Click += this.OnSchedulerClicked;
			this.offlineBackupMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.backupMenuItem,
				this.restoreMenuItem
			});
			this.offlineBackupMenuItem.Name = LazyStringTable.BjZ();
			this.offlineBackupMenuItem.Size = new Size(208, 22);
			this.offlineBackupMenuItem.Text = LazyStringTable.Bjz();
			this.backupMenuItem.Name = LazyStringTable.BKA();
			this.backupMenuItem.Size = new Size(125, 22);
			this.backupMenuItem.Text = LazyStringTable.BKa();
			this.backupMenuItem.Click += this.OnBackupClicked;
			this.restoreMenuItem.Name = LazyStringTable.BKB();
			this.restoreMenuItem.Size = new Size(125, 22);
			this.restoreMenuItem.Text = LazyStringTable.BKb();
			this.restoreMenuItem.Click += this.OnRestoreClicked;
			this.createTableMenuItem.Name = LazyStringTable.BKC();
			this.createTableMenuItem.Size = new Size(208, 22);
			this.createTableMenuItem.Text = LazyStringTable.BKc();
			this.createTableMenuItem.Click += this.OnCreateTableClicked;
			this.runExportTemplateMenuItem.Name = LazyStringTable.BKD();
			this.runExportTemplateMenuItem.Size = new Size(208, 22);
			this.runExportTemplateMenuItem.Text = LazyStringTable.BKd();
			this.runExportTemplateMenuItem.Click += this.OnRunExportTemplateClicked;
			this.toolsSeparator.Name = LazyStringTable.BKE();
			this.toolsSeparator.Size = new Size(205, 6);
			this.codeTemplatesMenuItem.Name = LazyStringTable.BKe();
			this.codeTemplatesMenuItem.Size = new Size(208, 22);
			this.codeTemplatesMenuItem.Text = LazyStringTable.BKF();
			this.codeTemplatesMenuItem.Click += this.OnCodeTemplatesClicked;
			this.customizeShortcutsMenuItem.Name = LazyStringTable.BKf();
			this.customizeShortcutsMenuItem.Size = new Size(208, 22);
			this.customizeShortcutsMenuItem.Text = LazyStringTable.BKG();
			this.customizeShortcutsMenuItem.Click += this.OnCustomizeShortcutsClicked;
			this.windowMenu.Name = LazyStringTable.ajX();
			this.windowMenu.Size = new Size(63, 20);
			this.windowMenu.Text = LazyStringTable.BKg();
			this.helpMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.helpMenuItem,
				this.contactSupportMenuItem,
				this.internetResourcesMenuItem,
				this.helpSeparator1,
				this.tipOfTheDayMenuItem,
				this.helpSeparator2,
				this.registerMenuItem,
				this.registerDriversMenuItem,
				this.helpSeparator3,
				this.checkNewVersionMenuItem,
				this.aboutMenuItem
			});
			this.helpMenu.Name = LazyStringTable.ajx();
			this.helpMenu.Size = new Size(44, 20);
			this.helpMenu.Text = LazyStringTable.BAf();
			this.helpMenuItem.Name = LazyStringTable.BKH();
			this.helpMenuItem.Size = new Size(210, 22);
			this.helpMenuItem.Text = LazyStringTable.BKh();
			this.helpMenuItem.Click += this.OnHelpClicked;
			this.contactSupportMenuItem.Name = LazyStringTable.BKI();
			this.contactSupportMenuItem.Size = new Size(210, 22);
			this.contactSupportMenuItem.Text = LazyStringTable.BKi();
			this.contactSupportMenuItem.Click += this.OnContactSupportClicked;
			this.internetResourcesMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.homePageMenuItem,
				this.knowledgeBaseMenuItem,
				this.tutorialVideosMenuItem
			});
			this.internetResourcesMenuItem.Name = LazyStringTable.BKJ();
			this.internetResourcesMenuItem.Size = new Size(210, 22);
			this.internetResourcesMenuItem.Text = LazyStringTable.BKj();
			this.homePageMenuItem.Name = LazyStringTable.BKK();
			this.homePageMenuItem.Size = new Size(160, 22);
			this.homePageMenuItem.Text = LazyStringTable.BKk();
			this.homePageMenuItem.Click += this.OnHomePageClicked;
			this.knowledgeBaseMenuItem.Name = LazyStringTable.BKL();
			this.knowledgeBaseMenuItem.Size = new Size(160, 22);
			this.knowledgeBaseMenuItem.Text = LazyStringTable.BKl();
			this.knowledgeBaseMenuItem.Click += this.OnKnowledgeBaseClicked;
			this.tutorialVideosMenuItem.Name = LazyStringTable.BKM();
			this.tutorialVideosMenuItem.Size = new Size(160, 22);
			this.tutorialVideosMenuItem.Text = LazyStringTable.BKm();
			this.tutorialVideosMenuItem.Click += this.OnTutorialVideosClicked;
			this.helpSeparator1.Name = LazyStringTable.BKN();
			this.helpSeparator1.Size = new Size(207, 6);
			this.tipOfTheDayMenuItem.Name = LazyStringTable.BKn();
			this.tipOfTheDayMenuItem.Size = new Size(210, 22);
			this.tipOfTheDayMenuItem.Text = LazyStringTable.BKO();
			this.tipOfTheDayMenuItem.Click += this.OnTipOfTheDayClicked;
			this.helpSeparator2.Name = LazyStringTable.BKo();
			this.helpSeparator2.Size = new Size(207, 6);
			this.registerMenuItem.Name = LazyStringTable.BKP();
			this.registerMenuItem.Size = new Size(210, 22);
			this.registerMenuItem.Text = LazyStringTable.BKp();
			this.registerMenuItem.Click += this.OnRegisterClicked;
			this.registerDriversMenuItem.Name = LazyStringTable.BKQ();
			this.registerDriversMenuItem.Size = new Size(210, 22);
			this.registerDriversMenuItem.Text = LazyStringTable.BKq();
			this.registerDriversMenuItem.Click += this.OnRegisterDriversClicked;
			this.helpSeparator3.Name = LazyStringTable.BKR();
			this.helpSeparator3.Size = new Size(207, 6);
			this.checkNewVersionMenuItem.Name = LazyStringTable.BKr();
			this.checkNewVersionMenuItem.Size = new Size(210, 22);
			this.checkNewVersionMenuItem.Text = LazyStringTable.BKS();
			this.checkNewVersionMenuItem.Click += this.OnCheckNewVersionClicked;
			this.aboutMenuItem.Name = LazyStringTable.BKs();
			this.aboutMenuItem.Size = new Size(210, 22);
			this.aboutMenuItem.Text = LazyStringTable.BKT();
			this.aboutMenuItem.Click += this.OnAboutClicked;
			this.startupTimer.Enabled = true;
			this.startupTimer.Interval = 250;
			this.startupTimer.Tick += this.OnStartupTimerTick;
			this.heartbeatTimer.Interval = 300000;
			this.heartbeatTimer.Tick += this.OnHeartbeatTick;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(747, 477);
			base.Controls.Add(this.menuStrip);
			base.IsMdiContainer = true;
			base.MainMenuStrip = this.menuStrip;
			base.Name = LazyStringTable.BKt();
			this.Text = LazyStringTable.Bs();
			base.FormClosing += this.OnFormClosing;
			base.Load += this.OnFormLoad;
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private static MainForm instance;

		private readonly string hideAiTabText;

		private readonly string showAiTabText;

		private readonly bool isBeta;

		private UdpDiscovery udpDiscovery;

		private ExplorerForm explorer;

		private FindDialog findDialog;

		private RunnerSplash runnerSplash;

		/// <summary>
		/// Only increases; it numbers new editor windows.
		/// </summary>
		private int childCounter;

		private ShortcutCustomizer shortcutCustomizer;

		private ColorPalette palette;

		/// <summary>
		/// Filled by CheckTrial in VerifyLicense. UpdateTitle shows it when it is above 0.
		/// </summary>
		private int trialDaysLeft;

		/// <summary>
		/// Set by OnRegisterClicked. VerifyLicense returns it after offering registration.
		/// </summary>
		private bool registered;

		private int uiThreadId;

		private IContainer components;

		private MenuStrip menuStrip;

		private ToolStripMenuItem fileMenu;

		private ToolStripMenuItem exitMenuItem;

		private ToolStripMenuItem editMenu;

		private ToolStripMenuItem viewMenu;

		private ToolStripMenuItem queryMenu;

		private ToolStripMenuItem toolsMenu;

		private ToolStripMenuItem windowMenu;

		private ToolStripMenuItem helpMenu;

		private ToolStripMenuItem newConnectionMenuItem;

		private System.Windows.Forms.Timer startupTimer;

		private ToolStripMenuItem newQueryPageMenuItem;

		private ToolStripSeparator fileSeparator1;

		private ToolStripMenuItem openFileNewConnectionMenuItem;

		private ToolStripMenuItem openFileExistingConnectionMenuItem;

		private ToolStripSeparator fileSeparator2;

		private ToolStripMenuItem odbcManagerMenuItem;

		private ToolStripMenuItem openDataFolderMenuItem;

		private ToolStripMenuItem manageFileExtensionsMenuItem;

		private ToolStripSeparator fileSeparator3;

		private ToolStripMenuItem saveMenuItem;

		private ToolStripMenuItem saveAsMenuItem;

		private ToolStripMenuItem saveNamedQueryMenuItem;

		private ToolStripMenuItem saveWorkbookMenuItem;

		private ToolStripMenuItem saveWorkbookAsMenuItem;

		private ToolStripSeparator fileSeparator4;

		private ToolStripMenuItem closeMenuItem;

		private ToolStripMenuItem reconnectMenuItem;

		private ToolStripSeparator fileSeparator5;

		private ToolStripMenuItem printMenuItem;

		private ToolStripSeparator fileSeparator6;

		private ToolStripMenuItem recentFilesMenuItem;

		private ToolStripMenuItem undoMenuItem;

		private ToolStripSeparator editSeparator1;

		private ToolStripMenuItem cutMenuItem;

		private ToolStripMenuItem copyMenuItem;

		private ToolStripMenuItem pasteMenuItem;

		private ToolStripMenuItem selectAllMenuItem;

		private ToolStripSeparator editSeparator2;

		private ToolStripMenuItem commentBlockMenuItem;

		private ToolStripMenuItem uncommentBlockMenuItem;

		private ToolStripSeparator editSeparator3;

		private ToolStripMenuItem indentMenuItem;

		private ToolStripMenuItem undentMenuItem;

		private ToolStripSeparator editSeparator4;

		private ToolStripMenuItem upperCaseMenuItem;

		private ToolStripMenuItem lowerCaseMenuItem;

		private ToolStripSeparator editSeparator5;

		private ToolStripMenuItem findMenuItem;

		private ToolStripMenuItem replaceMenuItem;

		private ToolStripSeparator editSeparator6;

		private ToolStripMenuItem optionsMenuItem;

		private ToolStripMenuItem queryViewMenuItem;

		private ToolStripMenuItem catalogViewMenuItem;

		private ToolStripMenuItem resultsViewMenuItem;

		private ToolStripMenuItem historyViewMenuItem;

		private ToolStripSeparator viewSeparator1;

		private ToolStripMenuItem refreshCatalogMenuItem;

		private ToolStripSeparator viewSeparator2;

		private ToolStripMenuItem switchViewMenuItem;

		private ToolStripMenuItem newTableWizardMenuItem;

		private ToolStripSeparator viewSeparator3;

		private ToolStripMenuItem nextQueryPageMenuItem;

		private ToolStripMenuItem previousQueryPageMenuItem;

		private ToolStripMenuItem executeMenuItem;

		private ToolStripMenuItem executeLastQueryMenuItem;

		private ToolStripMenuItem cancelMenuItem;

		private ToolStripMenuItem queryNewPageMenuItem;

		private ToolStripMenuItem runInTextMenuItem;

		private ToolStripMenuItem runInGridMenuItem;

		private ToolStripMenuItem runInFormMenuItem;

		private ToolStripMenuItem resultsInQueryTabMenuItem;

		private ToolStripMenuItem importExportMenuItem;

		private ToolStripMenuItem exportToDbMenuItem;

		private ToolStripMenuItem exportInsertScriptsMenuItem;

		private ToolStripMenuItem publishHtmlMenuItem;

		private ToolStripSeparator querySeparator4;

		private ToolStripMenuItem toggleCommitMenuItem;

		private ToolStripSeparator querySeparator1;

		private ToolStripSeparator querySeparator2;

		private ToolStripSeparator importExportSeparator;

		private ToolStripMenuItem importTextMenuItem;

		private ToolStripMenuItem importExcelMenuItem;

		private ToolStripMenuItem explainSqlMenuItem;

		private ToolStripMenuItem applyTemplateMenuItem;

		private ToolStripSeparator querySeparator3;

		private ToolStripMenuItem helpMenuItem;

		private ToolStripMenuItem contactSupportMenuItem;

		private ToolStripMenuItem internetResourcesMenuItem;

		private ToolStripSeparator helpSeparator1;

		private ToolStripMenuItem tipOfTheDayMenuItem;

		private ToolStripSeparator helpSeparator2;

		private ToolStripMenuItem registerMenuItem;

		private ToolStripMenuItem registerDriversMenuItem;

		private ToolStripSeparator helpSeparator3;

		private ToolStripMenuItem checkNewVersionMenuItem;

		private ToolStripMenuItem aboutMenuItem;

		private ToolStripMenuItem dataToGoMenuItem;

		private ToolStripMenuItem createDatabagsMenuItem;

		private ToolStripMenuItem databagsViewerMenuItem;

		private ToolStripMenuItem debugMenuItem;

		private ToolStripMenuItem scriptingWizardMenuItem;

		private ToolStripMenuItem ddlWizardMenuItem;

		private ToolStripMenuItem schedulerMenuItem;

		private ToolStripMenuItem offlineBackupMenuItem;

		private ToolStripMenuItem backupMenuItem;

		private ToolStripMenuItem restoreMenuItem;

		private ToolStripMenuItem sqlWizardMenuItem;

		private ToolStripMenuItem newQueryWizardMenuItem;

		private ToolStripMenuItem lastQueryWizardMenuItem;

		private ToolStripSeparator toolsSeparator;

		private ToolStripMenuItem customizeShortcutsMenuItem;

		private System.Windows.Forms.Timer heartbeatTimer;

		private ToolStripMenuItem homePageMenuItem;

		private ToolStripMenuItem knowledgeBaseMenuItem;

		private ToolStripMenuItem tutorialVideosMenuItem;

		private ToolStripMenuItem databaseSearchMenuItem;

		private ToolStripMenuItem databaseDiffMenuItem;

		private ToolStripMenuItem schemaDiffMenuItem;

		private ToolStripMenuItem dataDiffMenuItem;

		private ToolStripMenuItem closeWindowMenuItem;

		private ToolStripMenuItem closeConnectionMenuItem;

		private ToolStripMenuItem copyAllMenuItem;

		private ToolStripMenuItem runExportTemplateMenuItem;

		private ToolStripMenuItem codeTemplatesMenuItem;

		private ToolStripMenuItem dataAccessObjectsMenuItem;

		private ToolStripMenuItem createTableMenuItem;

		private ToolStripMenuItem jdbcManagerMenuItem;

		private ToolStripMenuItem aiTabMenuItem;

		private ToolStripMenuItem aiChatViewMenuItem;
	}
}
