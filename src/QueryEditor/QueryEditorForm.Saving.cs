/*
 * Fetches the database catalog, saves and restores query sets, workbooks, workspaces and result
 * grids, and runs several layout and focus helpers for the query editor form. FetchCatalog uses
 * its own Database3 connection to load tables, procedures and views, then disconnects and hands
 * the UI updates to the form's thread through Invoke. SaveQuery picks what to save from
 * GetFocusedArea: query text goes to SaveQueryToFile, a result grid to ExportResultGrid, and
 * output text to PromptSaveFile. SaveWorkbook writes every query set plus a workbook file that
 * lists them. SaveWorkspace and RestoreQuerySet store and reload query sets keyed by PageNumber.
 * Most members share querySets, SelectedFileIndex, sqlEditor and connectionParams.
 */
namespace QueryEditor
{
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.Editing;
using App.Editing2;
using App.History;
using Controls;
using Data.Generation;
using Dialogs;
using Dialogs2;
using Resources2;
using WinSQL.Config;
using WinSQL.Logic;
using WinSQL.Properties;
using ConnectionInfo = App.Connections.ConnectionInfo;


public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
{
/// <summary>
/// May run off the UI thread, so every UI step goes through Invoke when InvokeRequired. A new
/// Database3 is made on each call, with the schema_v2 caching mode only when connectionParams is
/// Jdbc, and it is disconnected before the toolbar and status are updated.
/// </summary>
private void FetchCatalog( String connStr, string className )
{
// The closing status line reads IsBusy to choose Strings.UsingCache or Strings.WithoutCache, so
// each fetch starts it at false.
IsBusy = false;
Database3 db = global::App.Connections.AppContext.CreateDatabase( connectionParams != null && connectionParams.Jdbc ? global::App.Connections.AppContext.CachingMode.with_profiling_and_schema_v2 : global::App.Connections.AppContext.CachingMode.with_profiling_and_schema );
ColumnStatusBase status = db.Connect( connectionParams );
// If the status is not acceptable the fetch ends here, before timing starts and before any list is
// loaded.
if ( !status.IsAcceptable( true ) )
{
Logger.A( Logger.LogLevel.Error2, LazyStringTable.BUb() + status.GetDisplayName() );
return;
}
// The timer starts after the connect, so the reported time leaves out connecting.
DateTime startTime = DateTime.Now;
// When the form's existing connection has a catalog cache, the new db shares it.
if ( EnsureConnection() != null && EnsureConnection().GetCatalogCache() != null )
{
db.SetCatalogCache(EnsureConnection().GetCatalogCache());
}
// PreviousDatabase holds db only while the three loads run and is cleared right after them.
PreviousDatabase = db;
LoadTables( connStr, className );
LoadProcedures( connStr, className );
LoadViews( connStr, className );
PreviousDatabase = null;
// A failed RefreshCatalog is caught and logged so that eager resolving, disconnecting and timing
// still happen.
try
{
if ( InvokeRequired )
Invoke( new MethodInvoker( RefreshCatalog ) );
else
RefreshCatalog();
}
catch ( Exception exception )
{
Logger.A( Logger.LogLevel.Error2, exception.Message );
}
// With lazy fetching off, every table is resolved and shown now. The loop stops early once the
// form is closing, but db is still disconnected below.
if ( !WinSqlPref.GetInstance().LazyFetchCatalog )
{
foreach ( TableInfo col in tableList )
{
// Without connectionParams a table is not resolved, but ShowTableData still runs for it.
if ( connectionParams != null )
{
Logger.A( LazyStringTable.BUC() + connectionParams.GetDsnOrFriendlyName() + LazyStringTable.oN() + col.QuoteQualifiedName(LazyStringTable.E()) );
db.ResolveTable(col, connectionParams.Plugin);
}
ShowTableData(col);
if (IsClosing)
{
break;
}
}
}
db.Disconnect();
StartBackgroundWork();
DateTime endTime = DateTime.Now;
TimeSpan delta = endTime - startTime;
Logger.A(LazyStringTable.BUc() + delta.ToString( LazyStringTable.BrZ() ) );
// A closing form gets no toolbar or status update, but the disconnect and background work above
// have already run.
if (IsClosing)
{
return;
}
try
{
if ( InvokeRequired )
Invoke( new MethodInvoker( SetToolbarMode ) );
else
SetToolbarMode();
}
catch (Exception exception)
{
Logger.A(LazyStringTable.BUD() + exception.Message);
}
String cacheStr = LazyStringTable.L() + (IsBusy ? Strings.UsingCache : Strings.WithoutCache);
// fetchStr gets an extra suffix only when lazy fetching is on.
String fetchStr = WinSqlPref.GetInstance().LazyFetchCatalog ? (LazyStringTable.L() + Strings.And + LazyStringTable.BUd()) : LazyStringTable.PJ();
// The time shows in seconds rounded to three places, so 1.23456 s prints as 1.235. If that
// formatting throws, the raw TimeSpan text is used.
try
{
LogMessage(Strings.DatabaseCatalogFetchedIn + Math.Round( delta.TotalSeconds, 3 ).ToString() + LazyStringTable.BUE() + cacheStr + fetchStr);
}
catch (Exception) {
LogMessage(Strings.DatabaseCatalogFetchedIn + delta.ToString()+ cacheStr + fetchStr);
}
}
/// <summary>
/// Lets any thread refresh the grid by marshalling RefreshGrid to the UI thread when needed.
/// </summary>
private void RefreshGridSafely()
{
if( InvokeRequired)
Invoke( new MethodInvoker( RefreshGrid ) );
else
RefreshGrid();
}
private void RefreshGrid()
{
SearchOptions.RefreshRowCount();
SearchOptions.Update();
}
/// <summary>
/// Measures each item with a temporary Label and widens the drop-down to the widest item plus 20
/// pixels, only when it is narrower. Items measuring 80 and 140 give 160. The width is never
/// reduced.
/// </summary>
private void AutoSizeDropDown( ToolStripComboBox cb )
{
int maxwidth = 0;
Label label = new Label();
foreach( object i in cb.Items )
{
label.Text = i.ToString();
int w = label.PreferredWidth;
if( w > maxwidth )
maxwidth = w;
}
label.Dispose();
if( cb.DropDownWidth < maxwidth + 20 )
cb.DropDownWidth = maxwidth + 20;
}
/// <summary>
/// Rebuilds query set tabs from the files in FileHelper.M() whose ConnectionInfo PageNumber matches
/// bak. This is the read side of SaveWorkspace. Tabs are added in the order GetFiles returns the
/// files.
/// </summary>
internal void RestoreQuerySet( ConnectionInfo bak )
{
DirectoryInfo d = new DirectoryInfo(FileHelper.M());
FileInfo[] files = d.GetFiles(LazyStringTable.BUe());
foreach (FileInfo file in files)
{
ConnectionInfo bak2 = new ConnectionInfo(file.FullName);
if (!(bak2.PageNumber == bak.PageNumber))
{
continue;
}
// QuerySetCounter goes up for every matching page file, even one that then fails to load as a
// QuerySet.
++QuerySetCounter;
QuerySet qSetChecker;
String classname;
qSetChecker = FileHelper.A(file.FullName, new QuerySet().GetType(), out classname) as QuerySet;
if (qSetChecker == null)
{
continue;
}
// A set is reloaded and its grids restored before its tab is added, so the tab shows complete
// data.
qSetChecker.ReloadSql(true);
qSetChecker.DeserializeGridsFromDisk(bak2);
AddQuerySetTab(qSetChecker);
}
// IsSelectingTab stays true while index 0 is selected and loaded.
IsSelectingTab = true;
// An OdbcException is thrown when no tab was added, for example when no file matched the page.
if (QuerySetCombo.Items.Count == 0)
{
throw new OdbcException(string.Format(Strings.UnableToRestoreQuerySet, bak.PageNumber));
}
QuerySetCombo.SelectedIndex = 0;
SelectedFileIndex = 0;
LoadQuerySet(0, false);
IsSelectingTab = false;
}
/// <summary>
/// Loads the related rows into the main ResultGrid and places the hint relative to the grid's
/// bottom-right corner in screen coordinates. A corner at (1200, 900) puts the hint at (700, 740).
/// </summary>
private void ShowAssociatedRecords(TableInfo col, ExportableResult grid, List<DBColumn> details, String logicName)
{
LoadTableResults(col, details, grid);
String msg = String.Format( Strings.DisplayingAssociatedRecords, col.QuoteQualifiedName(LazyStringTable.E()), logicName );
HintForm.GetInstance().ShowHint(msg, false);
HintForm.GetInstance().ShowForDuration(3500, this);
Point loc = new Point(ResultGrid.Width, ResultGrid.Height);
loc = ResultGrid.PointToScreen(loc);
HintForm.GetInstance().Left = loc.X - 500;
HintForm.GetInstance().Top = loc.Y - 160;
ResultGrid.Focus();
DataPair newTag = new DataPair(ResultGrid, grid);
PopulateResultTab(newTag);
}
/// <summary>
/// Shows the related rows in a new result tab instead of the main grid, and points the hint at that
/// grid's top-left corner.
/// </summary>
private void ShowAssociatedRecordsBelow(TableInfo col, ExportableResult grid, List<DBColumn> details, String logicName )
{
TabPage t = AddResultTab2( grid, details );
SourceObject.RefreshRowCount();
SourceObject.FitColumnWidths();
Point loc = SourceObject.PointToScreen( new Point( 0, 0 ) );
int screenWidth = Screen.PrimaryScreen.Bounds.Width;
String msg = String.Format( Strings.DisplayingAssociatedRecords, col.QuoteQualifiedName(LazyStringTable.E()), logicName );
HintForm.GetInstance().ShowHint(msg, false);
HintForm.GetInstance().ShowForDuration(3500, this);
// The hint goes 50 px right of the corner unless 550 px would pass the primary screen's width.
// Then it goes 500 px left: with a 1920 px screen and X = 1500, 2050 > 1920, so Left = 1000.
if ( loc.X + 50 + 500 > screenWidth )
HintForm.GetInstance().Left = loc.X - 500;
else
HintForm.GetInstance().Left = loc.X + 50;
// Bit value 2 of AppSettings.A().D() puts the hint 160 px above the corner; otherwise it goes 160
// px below.
if ( ( AppSettings.A().D() & 2 ) == 2 )
HintForm.GetInstance().Top = loc.Y - 160;
else
HintForm.GetInstance().Top = loc.Y + 160;
ResultTabs.SelectedTab = t;
SourceObject.Focus();
DataPair newTag = new DataPair(SourceObject, grid);
PopulateResultTab(newTag);
newTag.First.DoubleClick += HandleGridClick;
}
/// <summary>
/// Runs the plugin's script text against the editor's SQL. Without a connection or a plugin it
/// stops, and it only reports the backend name when ScriptText is not Dirty. Otherwise the order
/// is: the prerequisites, then the akR and akr slots run as single statements, then the akS slot
/// runs as a query.
/// </summary>
public void GetScriptText(object sender, EventArgs e)
{
EnsureConnection();
if (connectionParams == null)
{
return;
}
if (connectionParams.Plugin == null)
{
Logger.A(this, Strings.APluginIsNotAvailableToRunThisFeatureYouCanOnlyRun);
return;
}
var logic = connectionParams.Plugin.ScriptText;
if (!logic.Dirty)
{
Logger.A(this, LazyStringTable.BUF() + EnsureConnection().GetConnectionInfo().BackendRdbmsName);
return;
}
RunPluginPrerequisites();
String clusterName = GetSqlText();
// The akR slot runs only when the title is visible and has text. The akr slot runs only when
// BodyText is non-empty.
if (logic.TitleVisible && !string.IsNullOrEmpty(logic.TitleText))
{
EnsureConnection().ExecuteSingleStatement(logic.ResolveSlot(ScriptTokens.ScriptTokenKind.akR, clusterName), (StringBuilder)null);
}
if (!string.IsNullOrEmpty(logic.BodyText))
{
EnsureConnection().ExecuteSingleStatement(logic.ResolveSlot(ScriptTokens.ScriptTokenKind.akr, clusterName), (StringBuilder)null);
}
String requestMethodCommand = logic.ResolveSlot(ScriptTokens.ScriptTokenKind.akS, clusterName);
// The query slot runs only if it resolves to non-blank text. Results go to the Top target when the
// body is visible and to Left otherwise, without clearing earlier results.
if (requestMethodCommand != null && requestMethodCommand.Trim().Length > 0)
{
AutoClearResults = false;
IsSilentMode = true;
DefaultResultTarget = (logic.BodyVisible ? ExecutionMode.Top : ExecutionMode.Left);
RunQuery(requestMethodCommand);
}
}
/// <summary>
/// Takes the text in column 2 of the current row, switches to the tab mapped to
/// LazyStringTable.RK() by SelectTabByName, and runs that text silently.
/// </summary>
private void OpenCellValue(object sender, EventArgs e)
{
int selectedIndex = SearchOptions.CurrentCell.RowIndex;
String requestMethodCommand = EditorBridge.GetCell(2, selectedIndex, false );
IsSilentMode = true;
SelectTabByName(LazyStringTable.RK());
RunQuery(requestMethodCommand);
}
/// <summary>
/// Runs a schema query at most once every ten minutes, timed from LastSaveTime. It is skipped when
/// keep-alive is off in the preferences or while RefreshTimer is running.
/// </summary>
private void KeepSessionAlive()
{
if (!WinSqlPref.GetInstance().RunKeepAliveQueries)
{
return;
}
if (RefreshTimer != null && RefreshTimer.Enabled)
{
Logger.A(Logger.LogLevel.Info2, LazyStringTable.BUf());
return;
}
// The first call only sets the timestamp, so the first query comes at least ten minutes later.
// With LastSaveTime at 12:00, a call at 12:09 returns and a call at 12:11 runs the query and
// resets it.
if (LastSaveTime == DateTime.MinValue)
{
LastSaveTime = DateTime.Now;
}
DateTime tenMinAgo = DateTime.Now.AddMinutes(-10);
if (LastSaveTime >= tenMinAgo)
{
return;
}
EnsureConnection().RunSchemaQuery();
LastSaveTime = DateTime.Now;
}
private void CloseAiChat(object sender, EventArgs e)
{
ActiveSession?.c();
}
/// <summary>
/// Chooses what to save from the focused area. Unknown saves the query file, Pending refuses with a
/// message, Paused does nothing, Queued exports the active grid, and Running writes the output
/// text.
/// </summary>
public void SaveQuery(bool forceToPromptForFilename, String file = "")
{
ClipboardAction qSetFocus = GetFocusedArea();
if (qSetFocus == ClipboardAction.Unknown)
{
// When a prompt is forced and no file was given, the current set's own file name is passed on.
if (forceToPromptForFilename && string.IsNullOrEmpty(file) && !string.IsNullOrEmpty(GetCurrentQuerySet()?.FileName))
{
file = GetCurrentQuerySet()?.FileName;
}
SaveQueryToFile(file, forceToPromptForFilename);
}
else if (qSetFocus == ClipboardAction.Pending)
{
Logger.a(Strings.TheCatalogGridCannotBeSavedToSaveQueryOrGridConten);
return;
}
else if (GetFocusedArea() == ClipboardAction.Paused)
{
return;
}
else if (GetFocusedArea() == ClipboardAction.Queued)
{
ExportResultGrid(null, null);
}
else if (GetFocusedArea() == ClipboardAction.Running)
{
PromptSaveFile(file);
}
}
/// <summary>
/// An explicit file replaces the set's FileName and the store's path before the name is resolved.
/// An empty name, such as a cancelled prompt, saves nothing.
/// </summary>
public void SaveQueryToFile(String file, bool forceToPromptForFilename)
{
QuerySet qSet = GetCurrentQuerySet();
if (!string.IsNullOrEmpty(file))
{
qSet.FileName = file;
QuerySetStore.SetFilePath(file);
}
String filename = qSet.GetFileNamePromptIfBlank(forceToPromptForFilename);
if (string.IsNullOrEmpty(filename))
{
return;
}
// A file goes into the recent files list only when the prompt was forced or no explicit file was
// given.
if (forceToPromptForFilename || string.IsNullOrEmpty(file))
{
RecentFiles2.GetInstance().RecordAccess(filename);
}
// The dirty and modified flags are cleared and the refresh button is disabled only when
// FileHelper.A returns true. On false the filename is reported.
if (FileHelper.A(sqlEditor.Text, filename, false))
{
ToolbarRefreshButton.Enabled = false;
QuerySetStore.SetDirty(false);
QuerySetStore.SetFilePath(filename);
qSet.Modified = false;
}
else
{
Logger.A(this, LazyStringTable.BUG() + filename);
}
}
/// <summary>
/// Writes OutputBox text to the file. A save dialog opens only when no file is given, and
/// cancelling it writes nothing.
/// </summary>
private void PromptSaveFile(String file)
{
if (string.IsNullOrEmpty(file))
{
SaveFileDialog dialog = new SaveFileDialog{Filter = LazyStringTable.BUg(), FilterIndex = 0, DefaultExt = LazyStringTable.sc(), RestoreDirectory = true};
var result = dialog.ShowDialog();
if (result == DialogResult.OK)
{
file = dialog.FileName;
}
}
if (string.IsNullOrEmpty(file))
{
return;
}
FileHelper.A(OutputBox.Text, file, false);
}
private void OnToolbarClick(object sender, EventArgs e)
{
ToolStripButton tstb = sender as ToolStripButton;
if (tstb == null)
{
return;
}
// The button Tag is compared with the boxed ints 1 and 2. Any other tag does nothing.
if (tstb.Tag.Equals(1))
{
SaveQuery(false, LazyStringTable.E());
}
else if (tstb.Tag.Equals(2))
{
SaveWorkbook();
}
}
private void ExportResultGrid(object sender, EventArgs e)
{
// With a null sender, as from SaveQuery, the active grid is used; otherwise the grid owning the
// sender is used.
FilterableDataGrid row = sender == null ? GetActiveGrid() : ClipboardActions.GetDataOwner(sender);
if (row == null)
{
return;
}
String status = LazyStringTable.E();
using (FriendlyNameForm editDialog = new FriendlyNameForm())
{
String result = editDialog.ShowNameDialog(this, status);
// A null name from the dialog means cancel, and nothing is saved.
if ((result == null))
{
return;
}
String updatedStatus = FileHelper.G(result);
ResultSetStore store = new ResultSetStore();
store.SaveResultSet(row, updatedStatus);
MainForm.GetInstance().HideDocking();
}
}
/// <summary>
/// Saves the editor text as a named query for this connection. The description comes from a marker
/// inside the query, and an empty script is refused before any dialog opens.
/// </summary>
public void SaveAsNamedQuery()
{
ConnectionSettings querysetSaveDetails = new ConnectionSettings();
String query = GetSqlText();
if (string.IsNullOrEmpty(query))
{
Logger.A(this, Strings.CannotSaveAnEmptyScriptForNamedQuery);
return;
}
querysetSaveDetails.Description = ConfigParser.GetMarkerValue(LazyStringTable.BUH(), query);
querysetSaveDetails.LoadFrom(connectionParams);
SaveNamedQueryDialog saveAsQuerysetDialog = new SaveNamedQueryDialog();
if (!saveAsQuerysetDialog.ShowForQuery(querysetSaveDetails))
{
return;
}
query = SqlFormatter.A().A( query );
BatchExecutor splitter = new BatchExecutor();
// A named query can hold only one statement. If the splitter finds three, only segment 0 is saved,
// after a notice.
int noOfSqlStatementsSplitByString = splitter.FindMatches(query, AppSettings.GetInstance().GetConnectionProfile());
String queryToSave = query;
if (noOfSqlStatementsSplitByString > 1)
{
Logger.A(this, Strings.NamedQueriesCanOnlyContainOneSqlStatementOnlyTheFi);
queryToSave = splitter.GetSegment(0);
}
SettingsStore savingQuery = new SettingsStore();
savingQuery.SaveSettings(querysetSaveDetails, queryToSave);
MainForm.GetInstance().RefreshDocking();
}
/// <summary>
/// Builds an executable from result grids. It needs the pro edition check to pass and the settings
/// form to return options.
/// </summary>
private void GenerateExecutable(object sender, EventArgs e)
{
if (!MainForm.GetInstance().CheckProEdition())
{
return;
}
// The table flag passed to the form is true for every non-Jdbc connection.
bool currentIndexIsTable = (!connectionParams.Jdbc);
using (SaveToExecutableForm expExe = new SaveToExecutableForm())
{
ExeBuildOptions exeMetaInfo = expExe.ShowAndGetSettings(this, EnsureConnection(), connectionParams, currentIndexIsTable);
if ((exeMetaInfo == null))
{
return;
}
List<FilterableDataGrid> rows = null;
// Every grid is packaged unless focus is on the Resumed area; in that case only ResultGrid is.
if (GetFocusedArea() != ClipboardAction.Resumed)
{
rows = GetAllGrids();
}
else
{
rows = new List<FilterableDataGrid>();
rows.Add(ResultGrid);
}
exeMetaInfo.GridCount = rows.Count;
String expExecRoot;
try
{
// An exception or an empty result from FileHelper.F stops the build with a message before
// ExeBuilder runs.
expExecRoot = FileHelper.F(exeMetaInfo.OutputFileName);
}
catch (Exception ex)
{
Logger.a(ex.Message);
return;
}
if ( string.IsNullOrEmpty(expExecRoot) )
{
Logger.a(Strings.UnableToLocateNecessaryFilesToGenerateExeEnsureWin);
return;
}
ExeBuilder construct = new ExeBuilder();
bool success = construct.A(expExecRoot, rows, exeMetaInfo);
if (success)
{
int answer;
using (ExecutableStatusForm show = new ExecutableStatusForm())
{
answer = show.ShowAndGetOptions(this);
}
// The status form returns bit flags: 1 starts expExecRoot and 2 opens the directory of
// OutputFileName. An answer of 3 does both. Failures to start are only logged.
if ((answer & 1) == 1)
{
try
{
Process.Start(expExecRoot);
}
catch (Exception ex)
{
Logger.a(ex.Message);
}
}
if ((answer & 2) == 2)
{
String expExecDir = Path.GetDirectoryName(exeMetaInfo.OutputFileName);
if (expExecDir != null)
{
try
{
Process.Start(expExecDir);
}
catch (Exception ex)
{
Logger.a(ex.Message);
}
}
}
}
else
{
Logger.a(string.Format(Strings.UnableToGenerateExe, construct.LastError));
}
}
}
/// <summary>
/// Writes every modified query set that has a file name and adds each success to the count passed
/// in. Passing 2 with one success returns 3. Modified sets with no file name are skipped.
/// </summary>
private int SaveModifiedQuerySets(int numFilesModified)
{
foreach (QuerySet qSet in querySets)
{
if (qSet.Modified && !string.IsNullOrEmpty(qSet.FileName))
{
if (FileHelper.A(qSet.Query, qSet.FileName, false))
{
qSet.Modified = false;
++numFilesModified;
}
else
{
Logger.A(this, String.Format(Strings.UnableToSaveFile,qSet.FileName));
}
}
}
return numFilesModified;
}
/// <summary>
/// Writes the connection and every query set under bak's page number, which RestoreQuerySet later
/// reads back. The cleanup and refresh flags, and stopping StatusTimer, happen even when there is
/// no connection to save.
/// </summary>
internal void SaveWorkspace(ConnectionInfo bak)
{
IsCleanUpPending = true;
if (StatusTimer != null)
StatusTimer.Enabled = false;
IsRefreshing = true;
if (connectionParams == null)
{
return;
}
try
{
FileHelper.SerializeXml(connectionParams, bak.BuildFilePath(LazyStringTable.BiG(), bak.PageNumber, 0, 0));
// Captures the editor into the selected set first, so the live text is what gets saved.
CaptureQuerySetState(QuerySetCombo.SelectedIndex);
for (int i = 0; i < querySets.Count; i++)
{
// Sets are numbered from 1. A non-null return is an error text; it is logged and the loop goes on.
String success = querySets[i].SerializeToDisk(bak, i + 1);
if (success != null)
{
Logger.A(Logger.LogLevel.Error2, success);
}
}
}
catch (Exception e)
{
Logger.A(Logger.LogLevel.Error2, LazyStringTable.BUh() + e.Message);
}
}
/// <summary>
/// NotesTextBox saves a catalog comment and any other sender saves from ParamTextBox. Nothing is
/// saved unless the box was modified and the selected tree node resolves to names. A non-null
/// return from GetDetailsText is the error shown.
/// </summary>
private void SaveComments(object sender, EventArgs e)
{
TextBox txt;
bool isCatalogComment;
if (sender == NotesTextBox)
{
txt = NotesTextBox;
isCatalogComment = true;
}
else
{
txt = ParamTextBox;
isCatalogComment = false;
}
if (! txt.Modified )
{
return;
}
String database;
String schema;
String category;
if (!TryGetNodeNames(objectTree.SelectedNode, out database, out schema, out category))
{
return;
}
String catcomment = DefaultSchema.GetDetailsText(isCatalogComment, connectionParams.GetDsnOrFriendlyName(), GetActiveConnection(), category, database, schema, txt.Text);
if (catcomment != null)
{
Logger.a(string.Format(Strings.UnableToSaveComments, catcomment));
}
}
/// <summary>
/// SaveQuery runs first, so the focused content is saved even when no workbook path is set.
/// </summary>
private void SaveWorkbook()
{
SaveQuery(false);
if (string.IsNullOrEmpty(DiagramName))
{
return;
}
QuerySet current = GetCurrentQuerySet();
if (current != null)
{
current.Query = sqlEditor.Text;
}
// Each set is written as a start marker and a filename line, followed by either its query inline,
// when it has no file, or a reference line after its file is written.
StringBuilder wb = new StringBuilder();
for (int i = 0; i < querySets.Count; i++)
{
current = querySets[i];
wb.AppendLine(QuerySetStartText);
wb.AppendLine(QuerySetFileName + current.FileName);
// The selected set uses the live editor text, and a named set is saved through SaveQueryToFile so
// its modified state is cleared too.
if (i == SelectedFileIndex)
{
if (string.IsNullOrEmpty(current.FileName))
{
wb.Append(sqlEditor.Text);
}
else
{
SaveQueryToFile(current.FileName, false);
wb.AppendLine(LazyStringTable.BUI() + current.FileName);
}
}
else
{
if (string.IsNullOrEmpty(current.FileName) )
{
wb.Append(current.Query);
}
else
// when operating with a workbook, we want query sets that get swapped in/out to match
// what's persisted to disk in order to help us ensure the editor is modified when necessary
// to help us prompt for saving the query file..
{
FileHelper.A(current.Query, current.FileName, false);
wb.AppendLine(LazyStringTable.BUI() + current.FileName);
}
}
}
// The editor's save point is set only after the workbook file is written.
if (!FileHelper.A(wb.ToString(), DiagramName, false))
{
Logger.A(this, Strings.UnableToSaveWorkbook);
}
else
sqlEditor.SetSavePoint();
}
/// <summary>
/// Save as asks for a path first, and cancelling stops everything. A plain save uses the current
/// DiagramName.
/// </summary>
public void SaveAll(bool saveAsWorkbook)
{
if (saveAsWorkbook)
{
if ( ! PromptForPath( true ) )
{
return;
}
}
SaveWorkbook();
}
private void OnObjectOpenClick(object sender, EventArgs e)
{
FilterableDataGrid row = ClipboardActions.GetDataOwner(sender);
if (row == null)
{
return;
}
ShowObjectProperties2(row);
}
private void ShowObjectProperties2(FilterableDataGrid row)
{
FindDialog loadNextGridPage = MainForm.GetInstance().GetHelperWindow();
loadNextGridPage.ShowForGrid(row, this);
}
private void SearchTrees( String selpath )
{
try
{
// The search is case-insensitive and tries tablesNode, then RootNode, then TablesNode, stopping at
// the first match. Errors such as a null path are logged.
selpath = selpath.ToLower();
if (SelectNodeContaining(tablesNode.Nodes, selpath))
{
return;
}
if (SelectNodeContaining(RootNode.Nodes, selpath))
{
return;
}
SelectNodeContaining(TablesNode.Nodes, selpath);
}
catch (Exception e)
{
Logger.A(Logger.LogLevel.Error2, LazyStringTable.BUi() + e.Message);
}
}
public void ShowObjectSearch()
{
// The object search also requires the pro edition.
if (!MainForm.GetInstance().CheckProEdition())
{
return;
}
using (DatabaseSearchForm searchForm = new DatabaseSearchForm())
{
searchForm.ShowSearchDialog(this, EnsureConnection(), connectionParams.Plugin, tableList, viewList, ConstraintList);
}
}
/// <summary>
/// Find the TreeNode within the collection.
/// </summary>
private bool SelectNodeContaining(TreeNodeCollection nodes, string selpath)
{
// Only direct children are tested, by a lowercase substring match. ExtraNames, when set, remembers
// node texts already selected, so repeated searches move on to the next match. With two nodes
// containing the text, successive calls select each once, and a third call returns false.
int nodecnt = nodes.Count;
for (int i = 0; i < nodecnt; i++)
{
if (!nodes[i].Text.ToLower().Contains(selpath))
{
continue;
}
if (ExtraNames != null && ExtraNames.Contains(nodes[i].Text))
{
continue;
}
ExtraNames?.Add(nodes[i].Text);
objectTree.SelectedNode = nodes[i];
nodes[i].EnsureVisible();
return true;
}
return false;
}
/// <summary>
/// Looks in tableList, then in TableList unless AppSettings.A().b().aE() is true, then in viewList
/// if asked. The first name match wins, and quote characters are removed before comparing.
/// </summary>
private TableInfo FindObjectByName(String tableName, bool includeViews)
{
String name = tableName;
// A null tableList returns null without searching views.
if (tableList == null)
{
return null;
}
name = EnsureConnection().StripQuoteChars( name );
try
{
foreach (TableInfo table in tableList)
{
if (table.MatchesNameInDialect(name, EnsureConnection()))
{
return table;
}
}
if (!AppSettings.A().b().aE())
{
foreach (TableInfo table2 in TableList)
{
if (table2.MatchesNameInDialect(name, EnsureConnection()))
{
return table2;
}
}
}
if (includeViews)
{
return viewList.FirstOrDefault(view => view.MatchesNameInDialect(name, EnsureConnection()));
}
}
catch (Exception e)
{
Logger.A(Logger.LogLevel.Error2, LazyStringTable.BUJ() + e.Message);
}
return null;
}
/// <summary>
/// Selects everything in whichever control has focus. Other focus values do nothing.
/// </summary>
public void SelectAllInActiveControl()
{
ClipboardAction focus = GetFocusedArea();
if (focus == ClipboardAction.Unknown)
{
sqlEditor.SelectAll();
}
else if (focus == ClipboardAction.Running)
{
OutputBox.SelectAll();
}
else if (focus == ClipboardAction.Queued)
{
FilterableDataGrid grd = GetActiveGrid();
if (grd != null)
{
Logger.A(true);
grd.BeginRangeSelect();
Logger.A(false);
}
}
else if (focus == ClipboardAction.Resumed)
{
Logger.A(true);
ResultGrid.BeginRangeSelect();
Logger.A(false);
}
else if (focus == ClipboardAction.Partial)
{
ToolbarSearchBox.SelectAll();
}
else if (focus == ClipboardAction.Skipped)
{
FilterTextBox.SelectAll();
}
}
/// <summary>
/// With no plugin both prefix lists become null. Otherwise they are rebuilt from '|'-separated
/// plugin values whose parts are trimmed: " a | b||c " gives a, b and c. Any exception is logged
/// and keeps whatever was added so far.
/// </summary>
private void LoadPluginLists()
{
if (connectionParams.Plugin == null)
{
ExcludedPrefixes = null;
AllowedPrefixes = null;
}
else
{
try
{
ExcludedPrefixes = new List<String>();
AllowedPrefixes = new List<String>();
String pidCols = connectionParams.Plugin.GetValue( LazyStringTable.Xf() );
// The match is case-insensitive.
AllowSystemTables = connectionParams.Plugin.GetValue( LazyStringTable.BUj() ).Equals( LazyStringTable.Op(), StringComparison.OrdinalIgnoreCase );
if (!string.IsNullOrEmpty(pidCols))
{
char[] delimiters = new char[] { '|' };
String[] parts = pidCols.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
foreach (String s in parts)
{
ExcludedPrefixes.Add(s.Trim());
}
}
String app = connectionParams.Plugin.GetValue( LazyStringTable.BUK() );
if (!string.IsNullOrEmpty(app))
{
char[] delimiters = new char[] { '|' };
String[] parts = app.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
foreach (String s in parts)
{
AllowedPrefixes.Add(s.Trim());
}
}
}
catch (Exception e)
{
Logger.A(Logger.LogLevel.Error2, LazyStringTable.BUk() + e.Message);
}
}
}
/// <summary>
/// Maps four strings to connection states, ignoring case. Any other text gives Idle.
/// </summary>
private void SetDisplayMode(String testdate)
{
if (testdate.Equals(LazyStringTable.Btc(), StringComparison.OrdinalIgnoreCase))
{
DefaultViewMode = ConnectionState.Faulted;
}
else if (testdate.Equals(LazyStringTable.BSR(), StringComparison.OrdinalIgnoreCase))
{
DefaultViewMode = ConnectionState.Connecting;
}
else if (testdate.Equals(LazyStringTable.BtE(), StringComparison.OrdinalIgnoreCase))
{
DefaultViewMode = ConnectionState.Disconnecting;
}
else if (testdate.Equals(LazyStringTable.Btd(), StringComparison.OrdinalIgnoreCase))
{
DefaultViewMode = ConnectionState.Connected;
}
else
{
DefaultViewMode = ConnectionState.Idle;
}
}
private void UpdateStatus()
{
// Bit 1 of Options is the auto-commit bit that ToggleAutoCommit sets and clears.
QuerySetStore.SetConnectionState((connectionParams.Options & 1) == 1);
QuerySetStore.SetMessage(connectionParams.GetDsnOrFriendlyName() + LazyStringTable.Rh() + Database.GetConnectionInfo().BackendRdbmsName + LazyStringTable.Qp());
}
public void FocusEditor()
{
sqlEditor?.Focus();
}
public void SetEditorText(String txt)
{
sqlEditor.Text = txt;
}
/// <summary>
/// Copies the editor, output and tab state into the set at index. An index out of range, such as -1
/// when nothing is selected, is reported and nothing is copied.
/// </summary>
private void CaptureQuerySetState(int index)
{
if (querySets.Count <= index || index < 0)
{
Logger.A(this, Strings.InvalidIndexForQuerySet);
return;
}
querySets[index].Query = sqlEditor.Text;
querySets[index].LastModified = DateTime.Now;
querySets[index].TabIndex = ResultTabs.TabIndex;
querySets[index].Result = OutputBox.Text;
querySets[index].PageTitle = FormatName(sqlEditor.Text);
// The tab names are cleared and rebuilt so closed tabs do not remain.
querySets[index].TabNamesList.Clear();
for (int i = 0; i < ResultTabs.TabCount; i++)
{
querySets[index].TabNamesList.Add(ResultTabs.Controls[i].Text);
}
querySets[index].CursorPosition = sqlEditor.CurrentPosition;
}
private void ShowStatusText(String text)
{
QuerySetStore.SetMessage(text);
}
/// <summary>
/// Used from FetchCatalog, which may run off the UI thread, so the status update is marshalled.
/// </summary>
private void LogMessage(String text)
{
if (InvokeRequired)
{
Invoke(new Action(() => ShowStatusText(text)));
}
else
{
ShowStatusText(text);
}
}
private void UpdateCaption()
{
Text = connectionParams.GetDsnOrFriendlyName();
}
private void OnFilterApplied(object sender, EventArgs e)
{
// The filter box is trimmed in place before filtering, so the box shows exactly what was applied.
ToolbarFilterBox.Text = ToolbarFilterBox.Text.Trim();
EditorBridge.FilterEntries(ToolbarFilterBox.Text);
SearchOptions.RefreshRowCount();
SearchOptions.Invalidate();
}
/// <summary>
/// Replaces the current chat session with a fresh tab and restarts background work when AI chat is
/// enabled.
/// </summary>
private void CloseAiChatPanel(object sender, EventArgs e)
{
if (ActiveSession == null)
{
return;
}
aiChatTab.Controls.Remove(ActiveSession);
InitAiChatTab();
if (WinSqlPref.GetInstance().AiChatEnabled)
{
StartBackgroundWork();
}
}
/// <summary>
/// Each recognised name selects its tab and sets TreeLoadMode. The history and assistant tabs also
/// need Logger.d() to return true. Unknown names, or tabs that do not exist, change nothing.
/// </summary>
public void SelectTabByName(String tabName)
{
try
{
if (tabName.Equals(LazyStringTable.RK()) && ExplainTab != null)
{
mainTabs.SelectedTab = ExplainTab;
TreeLoadMode = ActiveTab.Off;
}
else if (tabName.Equals(LazyStringTable.aWV()) && MessagesTab != null)
{
mainTabs.SelectedTab = MessagesTab;
TreeLoadMode = ActiveTab.Low;
}
else if (tabName.Equals(LazyStringTable.aWv()) && StatsTab != null)
{
mainTabs.SelectedTab = StatsTab;
TreeLoadMode = ActiveTab.Normal;
}
else if (tabName.Equals(LazyStringTable.aX()) && HistoryTab != null && Logger.d())
{
mainTabs.SelectedTab = HistoryTab;
TreeLoadMode = ActiveTab.High;
}
else if (tabName.Equals(LazyStringTable.BIi()) && aiChatTab != null && Logger.d())
{
mainTabs.SelectedTab = aiChatTab;
TreeLoadMode = ActiveTab.Critical;
}
}
catch (Exception e)
{
Logger.A(Logger.LogLevel.Error2, LazyStringTable.BUL() + e.Message);
}
}
/// <summary>
/// Bit 1 keeps ContentPanel alone on the messages tab and bit 2 splits the editor and results on
/// one tab. Each bit is cleared, and its setting stored as false, when its Logger check fails.
/// </summary>
public void LayoutPanels(int layout)
{
if (!Logger.d())
{
layout &= ~1;
AppSettings.A().A(false);
}
if (!Logger.D())
{
layout &= ~2;
AppSettings.A().a(false);
}
// Every tab is removed first and then re-added in a fixed order: editor, results, messages,
// history, assistant. Calling this again rebuilds the whole layout and does not add to it.
// Focus leaves the tabs being removed first: under Mono the tab control, entered again as a removed
// page passes focus on, reads that page.
if (Contains(mainTabs))
{
ActiveControl = mainTabs;
}
mainTabs.Controls.Clear();
ExplainTab.Controls.Clear();
MessagesTab.Controls.Clear();
// Without bit 2, a new Result tab is created on every call to hold ResultTabs.
if ((layout & 2) == 2)
{
SplitContainer editorSplit = new SplitContainer{Orientation = Orientation.Horizontal, Dock = DockStyle.Fill};
editorSplit.Panel1.Controls.Add(sqlEditor);
editorSplit.Panel2.Controls.Add(ResultTabs);
ExplainTab.Controls.Add(editorSplit);
mainTabs.Controls.Add(ExplainTab);
}
else
{
ExplainTab.Controls.Add(sqlEditor);
mainTabs.Controls.Add(ExplainTab);
StatsTab = new TabPage(Strings.Result){ImageIndex = 66};
StatsTab.Controls.Add(ResultTabs);
mainTabs.Controls.Add(StatsTab);
}
// Without bit 1, the object tree and ContentPanel share a vertical split. With layout 3 the tree
// is not placed at all.
if ((layout & 1) == 1)
{
MessagesTab.Controls.Add(ContentPanel);
}
else
{
SplitContainer treeSplit = new SplitContainer{Orientation = Orientation.Vertical, Dock = DockStyle.Fill};
treeSplit.Panel1.Controls.Add(objectTree);
treeSplit.Panel2.Controls.Add(ContentPanel);
MessagesTab.Controls.Add(treeSplit);
}
mainTabs.Controls.Add(MessagesTab);
if (HistoryTab != null)
{
mainTabs.Controls.Add(HistoryTab);
}
if (aiChatTab != null && WinSqlPref.GetInstance().AiChatTabVisible)
{
mainTabs.Controls.Add(aiChatTab);
}
}
// BlinkTimer ticks once the connection is made (ShowFetchingMessage); finishing the connect switches it off.
private void OnAiChatAsync(object sender, EventArgs e)
{
// Only calls CompleteConnectAsync; sender and e are not used.
CompleteConnectAsync();
}
/// <summary>
/// Flips auto-commit on the live connection and keeps bit 1 of Options in step: with auto-commit
/// on, Options 5 becomes 4. It then refreshes the status text.
/// </summary>
public void ToggleAutoCommit()
{
if (connectionParams.IsAutoCommit())
{
EnsureConnection().SetAutoCommit( false );
connectionParams.Options = (connectionParams.Options & ~1);
}
else
{
EnsureConnection().SetAutoCommit( true );
connectionParams.Options = (connectionParams.Options | 1);
}
UpdateStatus();
}
}
}
