/*
 * Shows a modal dialog that searches a database's tables, views, routines and triggers for a text
 * and lists the hits in a tree, with each hit's script beside it. ShowSearchDialog stores the
 * caller's object lists and fills the filter controls. The Search button's StartSearch copies the
 * criteria into a SearchOptions and starts a thread that runs RunSearch: tables (with their
 * triggers), then views, then routines, each adding hits to the matched lists. The worker passes
 * status and progress through small holder classes whose methods are marshalled back with Invoke,
 * and ShowResults builds the tree once every stage has finished or been skipped by an abort.
 * Selecting a tree node fetches its script on another thread and writes it into the editor.
 */
namespace App.DataBagWizard
{
  using App.Connections;
  using App.Core;
  using Controls;
  using WinSQL.Logic;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using WinSQL;
  using WinSQL.Properties;
  using System.Threading;
  using App.Editing;

  public class DatabaseSearchForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// The search button's text doubles as its state: SearchButton_Click compares it with this
    /// caption to choose between starting a search and requesting an abort.
    /// </summary>
    private readonly string searchCaption = WinSQL.Properties.Strings.Search;
    private readonly string abortCaption = WinSQL.Properties.Strings.Abort;

    /// <summary>
    /// The four matched lists are filled by the worker thread and read by ShowResults on the UI
    /// thread after the last stage; StartSearch clears them before each run.
    /// </summary>
    private readonly List<TableInfo> matchedTables = new List<TableInfo>();
    /// <summary>
    /// Source lists supplied by ShowSearchDialog; the Search methods iterate them on the worker
    /// thread.
    /// </summary>
    private List<ProcedureInfo> procedures;
    private List<TableInfo> tables;
    private List<TableInfo> views;

    private readonly List<ProcedureInfo> matchedProcedures = new List<ProcedureInfo>();

    private readonly List<TriggerEntry> matchedTriggers = new List<TriggerEntry>();

    private readonly List<TableInfo> matchedViews = new List<TableInfo>();

    private Database3 database;
    private ExportOptions exportOptions;

    /// <summary>
    /// Set by RunSearch before each stage so ReportProgress can map a stage's own percentage into
    /// that stage's share of the bar.
    /// </summary>
    private SearchStage stage;

    private IContainer components;

    /// <summary>
    /// Set on the UI thread by SearchButton_Click and polled by the worker between objects; the
    /// current object finishes and the remaining stages are skipped, but the hits found so far are
    /// still shown.
    /// </summary>
    private bool abortRequested;

    public DatabaseSearchForm()
    {
      InitializeComponent();
      ApplyLocalizedText();
      SetupControls();
    }

    /// <summary>
    /// Assigning closeButton as CancelButton, together with its Cancel DialogResult, lets Escape
    /// close the dialog.
    /// </summary>
    private void SetupControls()
    {
      closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TableCancel);
      copyScriptButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CopyScript);
      searchButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Search);
      StyleManager.ApplyEditorStyles(scriptEditor);
      searchButton.Click += SearchButton_Click;
      resultsTree.AfterSelect += ResultsTree_AfterSelect;
      copyScriptButton.Click += CopyScriptButton_Click;
      CancelButton = closeButton;
    }

    /// <summary>
    /// Maps one stage's progress to the whole bar: tables cover 0–50, views 50–75, routines 75–100,
    /// complete is 100. For example, table 3 of 12 gives 25, halved to 12; view 6 of 8 gives 75, so
    /// 50 + 18 = 68. Integer division truncates each step.
    /// </summary>
    private void ReportProgress(int total, int current)
    {
      ProgressReporter reporter = new ProgressReporter
      {
        owner = this
      };
      // A zero total can occur only through the ReportProgress(0, 0) call after the last stage,
      // and it avoids a division by zero.
      int percent;
      if (total == 0)
        percent = 100;
      else
        percent = current * 100 / total;
      if (stage == SearchStage.StageTables)
        reporter.percent = percent / 2;
      else if (stage == SearchStage.StageViews)
        reporter.percent = 50 + (percent / 4);
      else if (stage == SearchStage.StageRoutines)
        reporter.percent = 75 + (percent / 4);
      else if (stage == SearchStage.StageComplete)
        reporter.percent = 100;
      else
        reporter.percent = 0;
      // Called from the worker thread, so the value is carried in the ProgressReporter and the
      // control is updated through Invoke on the UI thread.
      if (InvokeRequired)
        Invoke(new MethodInvoker(reporter.ReportToForm));
      else
        SetProgress(reporter.percent);
    }

    /// <summary>
    /// Runs on the UI thread after the search. It rebuilds the tree from scratch with one category
    /// node per object kind. Each hit's Tag holds its TableInfo, ProcedureInfo or TriggerEntry,
    /// which ShowScript later inspects. It also restores the Search caption, so the next click
    /// starts a new search.
    /// </summary>
    private void ShowResults()
    {
      TreeNode tablesNode = new TreeNode(Resources2.LazyStringTable.GetCachedString1286(), 12, 12);
      TreeNode viewsNode = new TreeNode(Resources2.LazyStringTable.GetViewsText(), 4, 4);
      TreeNode routinesNode = new TreeNode(Resources2.LazyStringTable.GetRoutinesText(), 195, 195);
      TreeNode triggersNode = new TreeNode(Resources2.LazyStringTable.GetTriggersText(), 55, 55);
      resultsTree.ImageList = ImageCatalog.GetInstance().GetImageList();
      resultsTree.Nodes.Clear();
      resultsTree.Nodes.Add(tablesNode);
      resultsTree.Nodes.Add(viewsNode);
      resultsTree.Nodes.Add(routinesNode);
      resultsTree.Nodes.Add(triggersNode);
      foreach (TableInfo table in matchedTables)
      {
        TreeNode node = new TreeNode(table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText()), 57, 57);
        tablesNode.Nodes.Add(node);
        node.Tag = table;
      }
      foreach (TableInfo view in matchedViews)
      {
        TreeNode node = new TreeNode(view.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText()), 192, 192);
        viewsNode.Nodes.Add(node);
        node.Tag = view;
      }
      foreach (ProcedureInfo procedure in matchedProcedures)
      {
        TreeNode node = new TreeNode(procedure.GetQualifiedName(Resources2.LazyStringTable.GetEmptyText()), 63, 63);
        routinesNode.Nodes.Add(node);
        node.Tag = procedure;
      }
      foreach (TriggerEntry trigger in matchedTriggers)
      {
        TreeNode node = new TreeNode(trigger.BuildDisplayName(), 202, 202);
        triggersNode.Nodes.Add(node);
        node.Tag = trigger;
      }
      searchButton.Text = searchCaption;
      tabControl.SelectedTab = resultsTab;
    }

    /// <summary>
    /// Entry point for callers; it blocks in ShowDialog until the dialog closes. The lists and
    /// options are kept in fields because the search and script threads read them later.
    /// </summary>
    public void ShowSearchDialog(IWin32Window owner, Database3 db, ExportOptions options, List<TableInfo> tableList, List<TableInfo> viewList, List<ProcedureInfo> procedureList)
    {
      views = viewList;
      tables = tableList;
      procedures = procedureList;
      exportOptions = options;
      database = db;
      matchPartialWordsCheckBox.Checked = true;
      List<string> owners = db.ListSchemaNames();
      // With no owners the combo stays empty and SelectedIndex stays -1, so StartSearch uses
      // ownerComboBox.Text instead of the empty "all" filter.
      if (owners == null || owners.Count == 0)
      {
        ownerComboBox.Enabled = false;
      }
      else
      {
        ownerComboBox.Items.Add(Resources2.LazyStringTable.GetAllOwnersText());
        foreach (string ownerName in owners)
          ownerComboBox.Items.Add(ownerName);
        ownerComboBox.SelectedIndex = 0;
      }
      // The order of these five items matters: StartSearch maps checked indexes 0–4 to flag bits
      // 1, 2, 4, 8 and 16.
      objectTypesList.Items.Add(Resources2.LazyStringTable.GetCachedString1286());
      objectTypesList.Items.Add(Resources2.LazyStringTable.GetString733());
      objectTypesList.Items.Add(Resources2.LazyStringTable.GetViewsText());
      objectTypesList.Items.Add(Resources2.LazyStringTable.GetTriggersText());
      objectTypesList.Items.Add(Resources2.LazyStringTable.GetRoutinesOptionText());
      objectTypesList.SetItemChecked(0, true);
      objectTypesList.SetItemChecked(1, true);
      // When options are null or in limited mode, only the first two object types start checked.
      if (options != null && !options.IsLimitedMode())
      {
        objectTypesList.SetItemChecked(2, true);
        objectTypesList.SetItemChecked(3, true);
        objectTypesList.SetItemChecked(4, true);
      }
      statusLabel.Text = Resources2.LazyStringTable.GetEmptyText();
      searchButton.Text = searchCaption;
      stage = SearchStage.StageNone;
      progressBar.Maximum = 100;
      progressBar.Minimum = 0;
      ShowDialog(owner);
    }

    /// <summary>
    /// Runs on a NodeSelectHandler thread. Tables whose ObjectKind equals the table type text get a
    /// create script, and other TableInfo objects (views) get the alter template. Procedures use
    /// BuildCondition, and triggers reuse the script saved during the search. An empty result falls
    /// back to the empty text.
    /// </summary>
    private void ShowScript(object item)
    {
      ScriptUpdater updater = new ScriptUpdater
      {
        owner = this
      };
      updater.statusText = null;
      TableInfo table = item as TableInfo;
      if (table != null)
        updater.statusText = table.ObjectKind.Equals(Resources2.LazyStringTable.GetTableTypeText()) ? table.BuildCreateTableScript(database, exportOptions, false) : table.RenderAlterTemplate(database, exportOptions);
      ProcedureInfo procedure = item as ProcedureInfo;
      if (procedure != null)
      {
        updater.statusText = procedure.BuildCondition(database, exportOptions);
      }
      TriggerEntry trigger = item as TriggerEntry;
      if (trigger != null)
        updater.statusText = trigger.script;
      if (InvokeRequired)
        Invoke(new MethodInvoker(updater.ApplyStatusText));
      else
        SetScriptText(!string.IsNullOrEmpty(updater.statusText) ? updater.statusText : Resources2.LazyStringTable.GetEmptyText());
    }

    private void CopyScriptButton_Click(object sender, EventArgs e)
    {
      scriptEditor.Copy();
    }

    /// <summary>
    /// Category nodes carry no Tag and are ignored. For a hit, the tree is marked busy and a
    /// placeholder shown, then a new thread fetches the script; SetScriptText clears the busy mark
    /// when the text arrives.
    /// </summary>
    private void ResultsTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      NodeSelectHandler handler = new NodeSelectHandler
      {
        owner = this
      };
      handler.eventArgs = e;
      if (handler.eventArgs.Node == null || handler.eventArgs.Node.Tag == null)
        return;
      Logger.SetBusy(resultsTree, true);
      scriptEditor.Text = WinSQL.Properties.Strings.FetchingDataPleaseWait;
      Thread thread = new Thread(handler.InvokeNodeSelect);
      thread.Start();
    }

    /// <summary>
    /// The same button starts a search or, while its caption reads Abort, only raises the abort
    /// flag; the running worker notices it at its next object.
    /// </summary>
    private void SearchButton_Click(object sender, EventArgs e)
    {
      if (searchButton.Text.Equals(searchCaption))
      {
        StartSearch();
        return;
      }
      abortRequested = true;
    }

    /// <summary>
    /// The worker thread's body. Each stage is set before its search runs even when that search is
    /// skipped after an abort, and the final ReportProgress(0, 0) under StageComplete fills the bar
    /// to 100 before the results are shown.
    /// </summary>
    private void RunSearch(SearchOptions options)
    {
      stage = SearchStage.StageTables;
      if (!abortRequested)
      {
        SearchTables(options);
      }
      stage = SearchStage.StageViews;
      if (!abortRequested)
      {
        SearchViews(options);
      }
      stage = SearchStage.StageRoutines;
      if (!abortRequested)
      {
        SearchRoutines(options);
      }
      stage = SearchStage.StageComplete;
      ReportProgress(0, 0);
      if (InvokeRequired)
        Invoke(new MethodInvoker(ShowResults));
      else
        ShowResults();
    }

    /// <summary>
    /// Reads every control on the UI thread before the worker starts, so the worker only touches
    /// the SearchOptions copy. It resets the results and abort flag, switches the button to Abort,
    /// and shows the criteria tab where progress appears.
    /// </summary>
    private void StartSearch()
    {
      SearchWorker worker = new SearchWorker
      {
        owner = this
      };
      worker.options = new SearchOptions
      {
        searchText = searchTextBox.Text,
        ownerFilter = ownerComboBox.SelectedIndex == 0 ? Resources2.LazyStringTable.GetEmptyText() : ownerComboBox.Text,
        wholeWordsOnly = !matchPartialWordsCheckBox.Checked,
        matchCase = matchCaseCheckBox.Checked
      };
      if (objectTypesList.GetItemChecked(0))
        worker.options.flags |= 1;
      if (objectTypesList.GetItemChecked(1))
        worker.options.flags |= 2;
      if (objectTypesList.GetItemChecked(2))
        worker.options.flags |= 4;
      if (objectTypesList.GetItemChecked(3))
        worker.options.flags |= 8;
      if (objectTypesList.GetItemChecked(4))
        worker.options.flags |= 16;
      matchedTables.Clear();
      matchedViews.Clear();
      matchedProcedures.Clear();
      matchedTriggers.Clear();
      abortRequested = false;
      searchButton.Text = abortCaption;
      tabControl.SelectedTab = criteriaTab;
      Thread thread = new Thread(worker.RunSearchThread);
      thread.Start();
    }

    /// <summary>
    /// Matches a routine when the text built by BuildCondition contains the search text. Owner
    /// filtering uses the same case rule as the text match, and filtered-out routines are skipped
    /// before any status or progress update.
    /// </summary>
    private void SearchRoutines(SearchOptions options)
    {
      if ((options.flags & 16) != 16)
      {
        return;
      }
      if (procedures == null || procedures.Count == 0)
      {
        return;
      }
      StringComparison comparison = options.matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
      int total = procedures.Count;
      int current = 0;
      foreach (ProcedureInfo procedure in procedures)
      {
        current++;
        if (!string.IsNullOrEmpty(options.ownerFilter))
        {
          // With Match case off, owner names compare case-insensitively too.
          if (!procedure.SchemaName.Equals(options.ownerFilter, comparison))
          {
            continue;
          }
        }
        SetStatus(Resources2.LazyStringTable.GetSearchingText() + procedure.GetQualifiedName(Resources2.LazyStringTable.GetEmptyText()));
        ReportProgress(total, current);
        if (abortRequested)
        {
          break;
        }
        string definition = procedure.BuildCondition(database, exportOptions);
        if (string.IsNullOrEmpty(definition))
        {
          continue;
        }
        if (definition.IndexOf(options.searchText, comparison) >= 0)
        {
          matchedProcedures.Add(procedure);
        }
      }
    }

    /// <summary>
    /// For each table within the owner filter, collects matching triggers first, then matches the
    /// table once by, in order, exact name, column name, or index column text. A hit ends the
    /// checks with continue, so a table is added at most once, while its triggers are still
    /// collected.
    /// </summary>
    private void SearchTables(SearchOptions options)
    {
      if ((options.flags & 1) != 1)
      {
        return;
      }
      StringComparison comparison = options.matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
      int total = tables.Count;
      int current = 0;
      foreach (TableInfo table in tables)
      {
        current++;
        if (!string.IsNullOrEmpty(options.ownerFilter))
        {
          if (!table.OwnerName.Equals(options.ownerFilter, comparison))
          {
            continue;
          }
        }
        // Progress is reported before the abort check, so the bar advances even on the object
        // where the search stops.
        ReportProgress(total, current);
        if (abortRequested)
          break;
        SetStatus(Resources2.LazyStringTable.GetSearchingText() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText()));
        // Trigger hits are recorded as TriggerEntry copies so ShowScript can show the script later
        // without querying the table again.
        if ((options.flags & 8) == 8)
        {
          List<DbTrigger> triggers = table.LoadTriggers(database, exportOptions);
          if (triggers != null && triggers.Count > 0)
          {
            foreach (DbTrigger trigger in triggers)
            {
              if (trigger.Script.IndexOf(options.searchText, comparison) < 0)
              {
                continue;
              }
              TriggerEntry entry = new TriggerEntry
              {
                tableName = table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText()),
                triggerName = trigger.TriggerName,
                script = trigger.Script,
                triggerType = trigger.TriggerType
              };
              matchedTriggers.Add(entry);
            }
          }
        }
        // The table name must equal the search text whatever the Match partial words setting; only
        // columns honour that option.
        if (table.TableName.Equals(options.searchText, comparison))
        {
          matchedTables.Add(table);
          continue;
        }
        // Called before Columns is read; name-matched tables skip this call and the column and
        // index checks entirely.
        database.ResolveTable(table, exportOptions);
        bool columnMatched = false;
        foreach (DBColumn column in table.Columns)
        {
          // wholeWordsOnly is the inverse of the Match partial words box: equality when set,
          // substring when cleared.
          if (options.wholeWordsOnly)
          {
            if (column.ColumnName.Equals(options.searchText, comparison))
            {
              columnMatched = true;
            }
          }
          else
          {
            if (column.ColumnName.IndexOf(options.searchText, comparison) >= 0)
            {
              columnMatched = true;
            }
          }
        }
        if (columnMatched)
        {
          matchedTables.Add(table);
          continue;
        }
        // Index matching is always a substring test on ColNames, whatever the partial-words
        // setting.
        List<DBIndex> indexes = table.EnsureIndexes(database);
        bool indexMatched = false;
        if (indexes != null)
        {
          foreach (DBIndex index in indexes)
          {
            if (index.ColNames.IndexOf(options.searchText, comparison) >= 0)
            {
              indexMatched = true;
            }
          }
        }
        if (indexMatched)
        {
          matchedTables.Add(table);
        }
      }
    }

    /// <summary>
    /// Matches a view when its alter template contains the search text; views with an empty
    /// template are skipped.
    /// </summary>
    private void SearchViews(SearchOptions options)
    {
      if ((options.flags & 4) != 4)
      {
        return;
      }
      StringComparison comparison = options.matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
      int total = views.Count;
      int current = 0;
      foreach (TableInfo view in views)
      {
        current++;
        if (!string.IsNullOrEmpty(options.ownerFilter))
        {
          if (!view.OwnerName.Equals(options.ownerFilter, comparison))
          {
            continue;
          }
        }
        SetStatus(Resources2.LazyStringTable.GetSearchingText() + view.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText()));
        ReportProgress(total, current);
        if (abortRequested)
        {
          break;
        }
        string definition = view.RenderAlterTemplate(database, exportOptions);
        if (string.IsNullOrEmpty(definition))
        {
          continue;
        }
        if (definition.IndexOf(options.searchText, comparison) >= 0)
        {
          matchedViews.Add(view);
        }
      }
    }

    /// <summary>
    /// Values outside the bar's 0–100 range, set in ShowSearchDialog, are ignored.
    /// </summary>
    private void SetProgress(int value)
    {
      if (value < 0 || value > 100)
        return;
      progressBar.Value = value;
    }

    /// <summary>
    /// Safe to call from either thread: off the UI thread the text is carried by a StatusUpdater
    /// and applied through Invoke.
    /// </summary>
    private void SetStatus(string text)
    {
      StatusUpdater updater = new StatusUpdater
      {
        owner = this
      };
      updater.text = text;
      if (InvokeRequired)
        Invoke(new MethodInvoker(updater.SetStatusThread));
      else
        SetStatusText(updater.text);
    }

    private void SetStatusText(string text)
    {
      statusLabel.Text = text;
    }

    /// <summary>
    /// Also ends the busy state set by ResultsTree_AfterSelect, so it must be the final step of
    /// every script fetch.
    /// </summary>
    private void SetScriptText(string text)
    {
      scriptEditor.Text = text;
      Logger.SetBusy(resultsTree, false);
    }

    /// <summary>
    /// Runs after InitializeComponent and replaces the designer texts with the localized ones.
    /// </summary>
    private void ApplyLocalizedText()
    {
      searchButton.Text = WinSQL.Properties.Strings.Search;
      closeButton.Text = WinSQL.Properties.Strings.Close;
      criteriaTab.Text = WinSQL.Properties.Strings.SearchCriteria;
      statusLabel.Text = WinSQL.Properties.Strings.Label4;
      objectTypesGroup.Text = WinSQL.Properties.Strings.ObjectTypes;
      objectTypesLabel.Text = WinSQL.Properties.Strings.SelectTheTypeOfObjectsYouWishToSearch;
      objectFiltersGroup.Text = WinSQL.Properties.Strings.ObjectFilters;
      matchPartialWordsCheckBox.Text = WinSQL.Properties.Strings.MatchPartialWords;
      matchCaseCheckBox.Text = WinSQL.Properties.Strings.MatchCase;
      ownerLabel.Text = WinSQL.Properties.Strings.ObjectOwner;
      searchStringLabel.Text = WinSQL.Properties.Strings.SearchString;
      resultsTab.Text = WinSQL.Properties.Strings.SearchResults;
      copyScriptButton.Text = WinSQL.Properties.Strings.CopyScript;
      Text = WinSQL.Properties.Strings.DatabaseSearchWizard;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls. The Name and Text values come from the resource string
    /// table, and the texts are overwritten afterwards by ApplyLocalizedText.
    /// </summary>
    private void InitializeComponent()
    {
      buttonPanel = new Panel();
      searchButton = new TransparentImageButton();
      closeButton = new TransparentImageButton();
      tabControl = new TabControl();
      criteriaTab = new TabPage();
      progressBar = new ProgressBar();
      statusLabel = new Label();
      objectTypesGroup = new GroupBox();
      objectTypesList = new CheckedListBox();
      objectTypesLabel = new Label();
      objectFiltersGroup = new GroupBox();
      matchPartialWordsCheckBox = new CheckBox();
      matchCaseCheckBox = new CheckBox();
      ownerComboBox = new ComboBox();
      ownerLabel = new Label();
      searchTextBox = new TextBox();
      searchStringLabel = new Label();
      resultsTab = new TabPage();
      copyScriptButton = new TransparentImageButton();
      scriptEditor = new ScintillaNET.Scintilla();
      resultsTree = new TreeView();
      buttonPanel.SuspendLayout();
      tabControl.SuspendLayout();
      criteriaTab.SuspendLayout();
      objectTypesGroup.SuspendLayout();
      objectFiltersGroup.SuspendLayout();
      resultsTab.SuspendLayout();
      SuspendLayout();
      buttonPanel.Controls.Add(searchButton);
      buttonPanel.Controls.Add(closeButton);
      buttonPanel.Dock = DockStyle.Bottom;
      buttonPanel.Location = new Point(0, 335);
      buttonPanel.Name = Resources2.LazyStringTable.GetButtonPanelName();
      buttonPanel.Size = new Size(529, 52);
      buttonPanel.TabIndex = 0;
      searchButton.ImageAlign = ContentAlignment.MiddleLeft;
      searchButton.Location = new Point(124, 12);
      searchButton.Name = Resources2.LazyStringTable.GetSearchButtonName();
      searchButton.Size = new Size(95, 28);
      searchButton.TabIndex = 1;
      searchButton.Text = Resources2.LazyStringTable.GetSearchButtonText();
      searchButton.TransparentColor = Color.White;
      searchButton.UseVisualStyleBackColor = true;
      closeButton.DialogResult = DialogResult.Cancel;
      closeButton.ImageAlign = ContentAlignment.MiddleLeft;
      closeButton.Location = new Point(12, 12);
      closeButton.Name = Resources2.LazyStringTable.GetCloseButtonName();
      closeButton.Size = new Size(95, 28);
      closeButton.TabIndex = 0;
      closeButton.Text = Resources2.LazyStringTable.GetCloseButtonText();
      closeButton.TransparentColor = Color.White;
      closeButton.UseVisualStyleBackColor = true;
      tabControl.Controls.Add(criteriaTab);
      tabControl.Controls.Add(resultsTab);
      tabControl.Dock = DockStyle.Fill;
      tabControl.Location = new Point(0, 0);
      tabControl.Name = Resources2.LazyStringTable.GetTabControlName();
      tabControl.SelectedIndex = 0;
      tabControl.Size = new Size(529, 335);
      tabControl.TabIndex = 1;
      criteriaTab.Controls.Add(progressBar);
      criteriaTab.Controls.Add(statusLabel);
      criteriaTab.Controls.Add(objectTypesGroup);
      criteriaTab.Controls.Add(objectFiltersGroup);
      criteriaTab.Location = new Point(4, 22);
      criteriaTab.Name = Resources2.LazyStringTable.GetCriteriaTabName();
      criteriaTab.Padding = new Padding(3);
      criteriaTab.Size = new Size(521, 309);
      criteriaTab.TabIndex = 0;
      criteriaTab.Text = Resources2.LazyStringTable.GetCriteriaTabText();
      criteriaTab.UseVisualStyleBackColor = true;
      progressBar.Location = new Point(12, 278);
      progressBar.Name = Resources2.LazyStringTable.GetProgressBarName();
      progressBar.Size = new Size(501, 23);
      progressBar.TabIndex = 3;
      statusLabel.AutoSize = true;
      statusLabel.Location = new Point(9, 251);
      statusLabel.Name = Resources2.LazyStringTable.GetStatusLabelName();
      statusLabel.Size = new Size(35, 13);
      statusLabel.TabIndex = 2;
      statusLabel.Text = Resources2.LazyStringTable.GetStatusLabelText();
      objectTypesGroup.Controls.Add(objectTypesList);
      objectTypesGroup.Controls.Add(objectTypesLabel);
      objectTypesGroup.Location = new Point(285, 7);
      objectTypesGroup.Name = Resources2.LazyStringTable.GetObjectTypesGroupName();
      objectTypesGroup.Size = new Size(228, 237);
      objectTypesGroup.TabIndex = 1;
      objectTypesGroup.TabStop = false;
      objectTypesGroup.Text = Resources2.LazyStringTable.GetObjectTypesGroupText();
      objectTypesList.FormattingEnabled = true;
      objectTypesList.Location = new Point(18, 102);
      objectTypesList.Name = Resources2.LazyStringTable.GetObjectTypesListName();
      objectTypesList.Size = new Size(191, 109);
      objectTypesList.TabIndex = 1;
      objectTypesLabel.Location = new Point(15, 54);
      objectTypesLabel.Name = Resources2.LazyStringTable.GetObjectTypesLabelName();
      objectTypesLabel.Size = new Size(207, 35);
      objectTypesLabel.TabIndex = 0;
      objectTypesLabel.Text = Resources2.LazyStringTable.GetObjectTypesLabelText();
      objectFiltersGroup.Controls.Add(matchPartialWordsCheckBox);
      objectFiltersGroup.Controls.Add(matchCaseCheckBox);
      objectFiltersGroup.Controls.Add(ownerComboBox);
      objectFiltersGroup.Controls.Add(ownerLabel);
      objectFiltersGroup.Controls.Add(searchTextBox);
      objectFiltersGroup.Controls.Add(searchStringLabel);
      objectFiltersGroup.Location = new Point(9, 7);
      objectFiltersGroup.Name = Resources2.LazyStringTable.GetObjectFiltersGroupName();
      objectFiltersGroup.Size = new Size(270, 237);
      objectFiltersGroup.TabIndex = 0;
      objectFiltersGroup.TabStop = false;
      objectFiltersGroup.Text = Resources2.LazyStringTable.GetObjectFiltersGroupText();
      matchPartialWordsCheckBox.AutoSize = true;
      matchPartialWordsCheckBox.Location = new Point(13, 176);
      matchPartialWordsCheckBox.Name = Resources2.LazyStringTable.GetMatchPartialWordsName();
      matchPartialWordsCheckBox.Size = new Size(118, 17);
      matchPartialWordsCheckBox.TabIndex = 5;
      matchPartialWordsCheckBox.Text = Resources2.LazyStringTable.GetMatchPartialWordsText();
      matchPartialWordsCheckBox.UseVisualStyleBackColor = true;
      matchCaseCheckBox.AutoSize = true;
      matchCaseCheckBox.Location = new Point(13, 153);
      matchCaseCheckBox.Name = Resources2.LazyStringTable.GetMatchCaseName();
      matchCaseCheckBox.Size = new Size(82, 17);
      matchCaseCheckBox.TabIndex = 4;
      matchCaseCheckBox.Text = Resources2.LazyStringTable.GetMatchCaseText();
      matchCaseCheckBox.UseVisualStyleBackColor = true;
      ownerComboBox.FormattingEnabled = true;
      ownerComboBox.Location = new Point(13, 102);
      ownerComboBox.Name = Resources2.LazyStringTable.GetOwnerComboName();
      ownerComboBox.Size = new Size(238, 21);
      ownerComboBox.TabIndex = 3;
      ownerLabel.AutoSize = true;
      ownerLabel.Location = new Point(10, 85);
      ownerLabel.Name = Resources2.LazyStringTable.GetOwnerLabelName();
      ownerLabel.Size = new Size(75, 13);
      ownerLabel.TabIndex = 2;
      ownerLabel.Text = Resources2.LazyStringTable.GetOwnerLabelText();
      searchTextBox.Location = new Point(10, 37);
      searchTextBox.Name = Resources2.LazyStringTable.GetSearchTextBoxName();
      searchTextBox.Size = new Size(241, 20);
      searchTextBox.TabIndex = 1;
      searchStringLabel.AutoSize = true;
      searchStringLabel.Location = new Point(7, 20);
      searchStringLabel.Name = Resources2.LazyStringTable.GetSearchStringLabelName();
      searchStringLabel.Size = new Size(74, 13);
      searchStringLabel.TabIndex = 0;
      searchStringLabel.Text = Resources2.LazyStringTable.GetSearchStringLabelText();
      resultsTab.Controls.Add(copyScriptButton);
      resultsTab.Controls.Add(scriptEditor);
      resultsTab.Controls.Add(resultsTree);
      resultsTab.Location = new Point(4, 22);
      resultsTab.Name = Resources2.LazyStringTable.GetResultsTabName();
      resultsTab.Padding = new Padding(3);
      resultsTab.Size = new Size(521, 309);
      resultsTab.TabIndex = 1;
      resultsTab.Text = Resources2.LazyStringTable.GetResultsTabText();
      resultsTab.UseVisualStyleBackColor = true;
      copyScriptButton.ImageAlign = ContentAlignment.MiddleLeft;
      copyScriptButton.Location = new Point(418, 103);
      copyScriptButton.Name = Resources2.LazyStringTable.GetCopyScriptButtonName();
      copyScriptButton.Size = new Size(95, 28);
      copyScriptButton.TabIndex = 2;
      copyScriptButton.Text = Resources2.LazyStringTable.GetCopyScriptButtonText();
      copyScriptButton.TransparentColor = Color.White;
      copyScriptButton.UseVisualStyleBackColor = true;
      scriptEditor.Location = new Point(8, 138);
      scriptEditor.Name = Resources2.LazyStringTable.GetScriptEditorName();
      scriptEditor.Size = new Size(505, 165);
      scriptEditor.TabIndex = 1;
      scriptEditor.UseTabs = false;
      resultsTree.Location = new Point(8, 16);
      resultsTree.Name = Resources2.LazyStringTable.GetResultsTreeName();
      resultsTree.Size = new Size(347, 115);
      resultsTree.TabIndex = 0;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(529, 387);
      Controls.Add(tabControl);
      Controls.Add(buttonPanel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = Resources2.LazyStringTable.GetFormName();
      StartPosition = FormStartPosition.CenterParent;
      Text = Resources2.LazyStringTable.GetFormText();
      buttonPanel.ResumeLayout(false);
      tabControl.ResumeLayout(false);
      criteriaTab.ResumeLayout(false);
      criteriaTab.PerformLayout();
      objectTypesGroup.ResumeLayout(false);
      objectFiltersGroup.ResumeLayout(false);
      objectFiltersGroup.PerformLayout();
      resultsTab.ResumeLayout(false);
      ResumeLayout(false);
    }

    private Panel buttonPanel;
    private TransparentImageButton searchButton;
    private TransparentImageButton closeButton;
    private TabControl tabControl;
    private TabPage criteriaTab;
    private ProgressBar progressBar;
    private Label statusLabel;
    private GroupBox objectTypesGroup;
    private CheckedListBox objectTypesList;
    private Label objectTypesLabel;
    private GroupBox objectFiltersGroup;
    private CheckBox matchPartialWordsCheckBox;
    private CheckBox matchCaseCheckBox;
    private ComboBox ownerComboBox;
    private Label ownerLabel;
    private TextBox searchTextBox;
    private Label searchStringLabel;
    private TabPage resultsTab;
    private TransparentImageButton copyScriptButton;
    private ScintillaNET.Scintilla scriptEditor;
    private TreeView resultsTree;

    /// <summary>
    /// A trigger hit captured during SearchTables. Its tree label joins the table name and trigger
    /// type, not the trigger name.
    /// </summary>
    internal sealed class TriggerEntry
    {
      internal string script;

      internal string tableName;

      internal string triggerName;

      internal string triggerType;

      internal string BuildDisplayName()
      {
        return tableName + Resources2.LazyStringTable.GetTriggerSeparatorText() + triggerType;
      }
    }

    /// <summary>
    /// Criteria copied from the controls for one search. The flag values match the bit literals
    /// StartSearch sets and the Search methods test.
    /// </summary>
    internal sealed class SearchOptions
    {
      internal const int FlagNone = 0;

      internal const int FlagTables = 1;

      internal const int FlagOther = 2;

      internal const int FlagViews = 4;

      internal const int FlagTriggers = 8;

      internal const int FlagRoutines = 16;

      internal bool matchCase;

      internal string searchText;

      internal string ownerFilter;

      internal int flags;

      internal bool wholeWordsOnly;
    }

    /// <summary>
    /// Ordered like the stages RunSearch runs; ReportProgress picks its progress band from the
    /// current value.
    /// </summary>
    private enum SearchStage
    {
      StageNone,
      StageTables,
      StageViews,
      StageRoutines,
      StageComplete
    }

    /// <summary>
    /// Carries a percentage from the worker thread into a MethodInvoker that runs on the UI thread.
    /// </summary>
    private sealed class ProgressReporter
    {
      public DatabaseSearchForm owner;

      public int percent;

      internal void ReportToForm()
      {
        owner.SetProgress(percent);
      }
    }

    private sealed class ScriptUpdater
    {
      public DatabaseSearchForm owner;

      public string statusText;

      internal void ApplyStatusText()
      {
        owner.SetScriptText(!string.IsNullOrEmpty(statusText) ? statusText : Resources2.LazyStringTable.GetEmptyText());
      }
    }

    /// <summary>
    /// Holds the selection arguments so a worker thread can call ShowScript with the selected
    /// node's Tag.
    /// </summary>
    private sealed class NodeSelectHandler
    {
      public DatabaseSearchForm owner;

      public TreeViewEventArgs eventArgs;

      internal void InvokeNodeSelect()
      {
        owner.ShowScript(eventArgs.Node.Tag);
      }
    }

    /// <summary>
    /// Binds the options snapshot to the thread start so RunSearch gets them without reading
    /// controls.
    /// </summary>
    private sealed class SearchWorker
    {
      public DatabaseSearchForm owner;

      public SearchOptions options;

      internal void RunSearchThread()
      {
        owner.RunSearch(options);
      }
    }

    private sealed class StatusUpdater
    {
      public DatabaseSearchForm owner;

      public string text;

      internal void SetStatusThread()
      {
        owner.SetStatusText(text);
      }
    }
  }
}
