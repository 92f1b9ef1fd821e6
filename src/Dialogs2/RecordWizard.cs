/*
 * Lets the user compose and run a statement that adds or changes one table row, starting from a
 * row of a source grid. The constructor turns each source column into one row of a FlaggedGrid and
 * marks per-row bit flags: key, excluded, included, auto-increment, binary and character. For
 * Duplicate it also seeds the editor with an insert. Each RowChanged event from the grid
 * regenerates the SQL in the Scintilla editor through BuildStatement. Apply runs the editor text,
 * either directly or with parameters built from calls found in it, and after a direct success in
 * Update mode writes the edited values back to the source grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text;
using ScintillaNET;
using Font=System.Drawing.Font;
using WinSQL.Logic;
using System.Diagnostics;
using App.Connections;
using App.Core;
using App.Editing;
using App.History;
using Controls;
using Data.Generation;
using Dialogs;
using Resources2;

namespace Dialogs2 {
  /// <summary>
  /// レコードの挿入・複製・更新ウィザード
  /// </summary>
  /// <remarks>
  /// </remarks>
  public class RecordWizard : BaseForm {
    /// <summary>
    /// Insert starts with no values, Duplicate copies the source row except auto-increment columns,
    /// and Update shows original and edited values and builds its conditions from key columns.
    /// </summary>
    public enum WizardMode {
      Insert, Update, Duplicate
    }

    /// <summary>
    /// 改行コード
    /// </summary>
    private const string LineBreak = "\r\n\t";

    /// <summary>
    /// データベース接続
    /// </summary>
    private readonly Database3 database;

    /// <summary>
    /// ウィザードの種類
    /// </summary>
    private readonly WizardMode mode;

    /// <summary>
    /// DB 列情報
    /// </summary>
    private readonly List<DBColumn> columns;

    /// <summary>
    /// SELECT 結果セットまたはフィルター済みのテーブルのテーブル列
    /// </summary>
    private readonly FilterableDataGrid sourceGrid;

    /// <summary>
    /// 行インデックス
    /// </summary>
    private readonly int rowIndex;

    /// <summary>
    /// テーブル情報
    /// </summary>
    private readonly TableInfo tableInfo;

    /// <summary>
    /// 表示内容
    /// </summary>
    private FlaggedGrid grid;

    /// <summary>
    /// データテーブル
    /// </summary>
    private IResultSet table;

    /// <summary>
    /// スクインティラ
    /// </summary>
    private Scintilla editor;

    /// <summary>
    /// ステータスストリップ
    /// </summary>
    private StatusStrip statusStrip;

    /// <summary>
    /// パネル
    /// </summary>
    private Panel buttonPanel;

    /// <summary>
    /// スプリットコンテナ
    /// </summary>
    private SplitContainer splitContainer;

    /// <summary>
    /// 適用ボタン
    /// </summary>
    private TransparentImageButton applyButton;

    /// <summary>
    /// 閉じるボタン
    /// </summary>
    private TransparentImageButton closeButton;

    /// <summary>
    /// チェックボックス
    /// </summary>
    private CheckBox closeOnApplyCheckBox;

    /// <summary>
    /// データ型
    /// </summary>
    private ToolStripStatusLabel columnTypeLabel;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// コンストラクタ 
    /// </summary>
    /// <remarks>
    /// </remarks>
    public RecordWizard(WizardMode mode, FilterableDataGrid sourceGrid, int rowIndex, TableInfo tableInfo, Database3 database) {
      // 引数の保存
      this.mode = mode;
      this.sourceGrid = sourceGrid;
      this.rowIndex = rowIndex;
      this.tableInfo = tableInfo;
      this.database = database;
      columns = new List<DBColumn>();

      // A failure during setup is only logged, so the form can still be shown with a partly built
      // grid or editor.
      try {
        // 初期化
        this.InitializeComponent();

        // グラフィック要素の作成
        this.CreateControls();

        // FillGrid needs the table and grid.rowFlags created by CreateControls.
        // InitializeDuplicateInsert in turn needs the columns list and flags that FillGrid fills.
        this.FillGrid();

        this.InitializeDuplicateInsert();

      }
      catch (Exception ex) {
        Logger.A(Logger.LogLevel.Error2, LazyStringTable.BeS() + ex.Message);
      }
    }

    /// <summary>
    /// グラフィック要素の作成
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void CreateControls() {

      // スキンティラ
      editor = new Scintilla{Dock = DockStyle.Fill};
      StyleManager.ApplyEditorStyles(editor);

      // Update gets an extra table column because column 1 holds the original value, used for
      // conditions, and column 2 the edited value, used for assignments and write-back.
      if (mode == WizardMode.Insert) {
        table = new ResultTable(3);
        table.SetHeader(LazyStringTable.anx(), 0);
        table.SetHeader(LazyStringTable.Bes(), 1);
        table.SetHeader(LazyStringTable.E(), 2);
      }
      else if (mode == WizardMode.Duplicate) {
        table = new ResultTable(3);
        table.SetHeader(LazyStringTable.anx(), 0);
        table.SetHeader(LazyStringTable.Bes(), 1);
        table.SetHeader(LazyStringTable.E(), 2);
      }
      else {
        table = new ResultTable(4);
        table.SetHeader(LazyStringTable.anx(), 0);
        table.SetHeader(LazyStringTable.BeT(), 1);
        table.SetHeader(LazyStringTable.Bet(), 2);
        table.SetHeader(LazyStringTable.E(), 3);
      }

      grid = new FlaggedGrid(table, mode == WizardMode.Insert || mode == WizardMode.Duplicate) { Dock = DockStyle.Fill };

      // Double-click toggles a row's exclusion, RowChanged rebuilds the statement, and a cell
      // change updates the data type shown in the status strip.
      grid.DoubleClick += OnGridDoubleClick;
      grid.RowChanged += OnRowChanged;
      grid.CurrentCellChanged += OnCurrentCellChanged;

      splitContainer.Panel1.Controls.Add(grid);
      splitContainer.Panel2.Controls.Add(editor);

      closeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.TableCancel);
      applyButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CreateTable2);

      // There is one flag word per source column because each source column becomes one grid row;
      // every later access indexes it by that row number.
      grid.rowFlags = new int[sourceGrid.ColumnCount];

      // This starting text stays in the editor until the first statement is built.
      editor.Text = LazyStringTable.BeU() + Logger.Ma +
                 LazyStringTable.xB() + Logger.Ma +
                 LazyStringTable.Beu() + Logger.Ma +
                 LazyStringTable.BeV() + Logger.Ma +
                 LazyStringTable.Bev() + Logger.Ma +
                 LazyStringTable.BeW() + Logger.Ma +
                 LazyStringTable.Bew() + Logger.Ma +
                 LazyStringTable.BeX() + Logger.Ma +
                 LazyStringTable.Bex() + Logger.Ma +
                 LazyStringTable.BeY();
    }

    /// <summary>
    /// ダイアログの表示 
    /// </summary>
    /// <remarks>
    /// </remarks>
    public void ShowWizard(IWin32Window owner) {
      if (mode == WizardMode.Insert) {
        this.Text = WinSQL.Properties.Strings.InsertRecordWizard;
      }
      else if (mode == WizardMode.Duplicate) {
        this.Text = WinSQL.Properties.Strings.DuplicateRecordWizard;
      }
      else {
        this.Text = WinSQL.Properties.Strings.UpdateWizard;
      }
      this.ShowDialog(owner);
    }

    /// <summary>
    /// 適用
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void Apply() {
      // ProcessScript splits the editor text into plain SQL (sqlText) and a list of recognized
      // calls. With no calls, the editor text is executed as it stands.
      var text = this.editor.Text;
      var ctExtractor = new ScriptParser2();
      var ctsLookup = ctExtractor.ProcessScript(text, out var sqlText, this.database);
      if (ctsLookup.Count == 0) {
        var queryBundle = this.database.ExecuteBundle(new QueryBundle(this.editor.Text, null));
        if (queryBundle.IsAcceptable(true)) {
          // For Insert and Duplicate, ApplyChangesToSource returns at once, so only Update writes
          // back to the source.
          this.ApplyChangesToSource();
          // The executed statement is replaced by a fixed text chosen by mode.
          this.editor.Text = this.mode == WizardMode.Insert || this.mode == WizardMode.Duplicate ? LazyStringTable.BeZ() : LazyStringTable.Bey();
          if (this.closeOnApplyCheckBox.Checked) {
            this.Hide();
          }
        }
        else {
          Logger.A(this, queryBundle.GetDisplayName());
        }
        // The cursor is closed after both success and failure on this path.
        this.database.CloseCursor();
        return;
      }

      // One parameter is created per call, and index binds call i to parameter i. SetHandle
      // receives the 1-based position 1 + index.
      var parameters = this.database.CreateParameters(ctsLookup.Count, null);
      var index = 0;
      // A call matching neither name leaves its parameter as created but still advances index, so
      // later calls keep their positions.
      foreach (var call in ctsLookup) {
        if (call.Name.Equals(LazyStringTable.Bn())) {
          var maxSize = AppSettings.GetInstance().LoadPreferences().aO();
          var length = new FileInfo(call.Arguments[0]).Length;
          if (length < maxSize && length == -1) {
            if (FileHelper.a(call.Arguments[0], out var content)) {
              parameters[index].Handle = content;
              parameters[index].ColumnLength = (int)length;
              parameters[index].DisplaySize = (uint)length;
              parameters[index].Datatype = -1;
              parameters[index].Scale = 0;
            }
            else {
              // If the file content cannot be read, the error is logged and Apply stops before
              // anything is executed.
              Logger.a(LazyStringTable.Pw() + call.Arguments[0]);
              return;
            }
          }
          else {
            parameters[index].SetHandle(1 + index, call.Arguments[0], false);
          }
          parameters[index].ColumnType = ColumnType.hE;
        }
        else if (call.Name.Equals(LazyStringTable.BN())) {
          parameters[index].SetHandle(1 + index, call.Arguments[0], true);
          parameters[index].ColumnType = ColumnType.hE;
        }
        index++;
      }

      // The statement is first submitted with its parameters, and ExecuteWithParams runs only if
      // that step is accepted. Each failure shows its own message.
      var queryBundle2 = this.database.ExecuteStatement(sqlText, parameters, false);
      if (queryBundle2.IsAcceptable(true)) {
        queryBundle2 = this.database.ExecuteWithParams((IResultSet)null, parameters);
        if (!queryBundle2.IsAcceptable(true)) {
          Logger.A(this, queryBundle2.GetDisplayName());
        }
        else {
          // Unlike the direct path, this success branch does not call ApplyChangesToSource.
          this.editor.Text = this.mode == WizardMode.Insert || this.mode == WizardMode.Duplicate ? LazyStringTable.BeZ() : LazyStringTable.Bey();
          if (this.closeOnApplyCheckBox.Checked) {
            this.Hide();
          }
        }
      }
      else {
        Logger.A(this, queryBundle2.GetDisplayName());
      }
      this.database.CloseCursor();
    }

    /// <summary>
    /// グリッドの初期化
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void FillGrid() {
      // Source column j becomes wizard row j. Cell (0, j) gets the visible header, and cell (1, j)
      // gets the row's value in Update mode, or in Duplicate mode when the column is known and not
      // auto-increment.
      var sourceColumns = this.sourceGrid.GetDataSource().GetColumns();
      var headers = this.sourceGrid.GetVisibleHeaders();
      for (var j = 0; j < this.sourceGrid.ColumnCount; j++) {
        this.table.SetCell(0, j, headers[j]);
        if (this.mode == WizardMode.Update) {
          this.table.SetCell(1, j, this.sourceGrid.GetCellValue(j, this.rowIndex));
        }
        else if (this.mode == WizardMode.Duplicate) {
          if (sourceColumns[j] != null && !sourceColumns[j].IsAutoIncrement()) {
            this.table.SetCell(1, j, this.sourceGrid.GetCellValue(j, this.rowIndex));
            // Bit 4 marks the row as included, so BuildInsertStatement lists it even though the
            // user never edited it.
            this.grid.rowFlags[j] |= 4;
          }
        }
      }

      // columns[k] is the TableInfo column whose name matches source column k, or null when none
      // matches, so the list stays index-aligned with the grid rows.
      var keyColumns = this.tableInfo.FilterPrimaryKeyColumns(sourceColumns, false);
      foreach (var dbColumn in sourceColumns) {
        var tableColumn = this.tableInfo.FindColumn(dbColumn.ColumnName);
        this.columns.Add(tableColumn);
        if (tableColumn != null && tableColumn.IsAutoIncrement()) {
          // ColumnNumber is 1-based, so column number 3 sets rowFlags[2]. Bits 8, 16 and 32 are
          // set here but not read anywhere else in this class.
          this.grid.rowFlags[dbColumn.ColumnNumber - 1] |= 8;
        }
        if (tableColumn != null && tableColumn.IsBinaryType()) {
          this.grid.rowFlags[dbColumn.ColumnNumber - 1] |= 16;
        }
        if (tableColumn?.ActualDataType != null && 
            (tableColumn.ActualDataType.GetFamily() == DataTypeFamily.DtfClob || 
             tableColumn.ActualDataType.GetFamily() == DataTypeFamily.DtfChar)) {
          this.grid.rowFlags[dbColumn.ColumnNumber - 1] |= 32;
        }
      }

      // Bit 1 marks key rows, which BuildUpdateStatement turns into conditions.
      foreach (var keyColumn in keyColumns) {
        this.grid.rowFlags[keyColumn.ColumnNumber - 1] |= 1;
      }
      this.grid.RefreshRowCount();
      this.grid.FitColumnWidths();
    }

    /// <summary>
    /// SQL 文の整形
    /// </summary>
    /// <remarks>
    /// </remarks>
    private string FormatSql(string str) {
      // The input is returned unchanged when the preference is off or the analyzer reports errors,
      // so a statement the formatter cannot parse still reaches the editor.
      if (!WinSQL.Config.WinSqlPref.GetInstance().UseFormatterInSqlWizard) {
        return str;
      }
      var formatWrapper = new SqlFormatter(this.database.GetConnectionInfo().IdentifierQuoteChar);
      var formatter = formatWrapper.Analyze(str);
      if (formatter.GetHasErrors()) {
        return str;
      }
      return formatter.GetFormattedSql();
    }

    /// <summary>
    /// 更新文の作成
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void BuildStatement(int row, string value) {
      // row is the grid row just changed, and value replaces that row's cell content while the
      // statement is built.
      if (this.mode == WizardMode.Insert || this.mode == WizardMode.Duplicate) {
        this.BuildInsertStatement(row, value);
        return;
      }
      this.BuildUpdateStatement(row, value);
    }

    /// <summary>
    /// 複製の挿入文の初期化
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void InitializeDuplicateInsert() {
      if (this.mode != WizardMode.Duplicate) {
        return;
      }
      // Row -1 matches no grid row, so only rows flagged 4 by FillGrid are listed and the value
      // argument is never used.
      this.BuildInsertStatement(-1, LazyStringTable.E());
    }

    /// <summary>
    /// 挿入文の作成
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void BuildInsertStatement(int row, string str) {
      // Two builders run in step: stringBuilder collects the table name and column list,
      // valuesBuilder the values. Each gets a separator before every entry except the first.
      var stringBuilder = new StringBuilder();
      var valuesBuilder = new StringBuilder();
      valuesBuilder.Append(Logger.Ma).Append(LazyStringTable.Bez());
      stringBuilder.Append(LazyStringTable.rc() + this.database.QuoteIdentifiers(this.tableInfo.QuoteQualifiedName(LazyStringTable.E()), false)).Append(LazyStringTable.Rh());
      var hasColumn = false;
      for (var j = 0; j < this.grid.RowCount; j++) {
        Debug.Assert(this.columns[j] != null);
        // Rows toggled off with bit 2 are skipped entirely.
        if ((this.grid.rowFlags[j] & 2) != 2) {
          // When the column has no metadata, the header text in cell 0 is used as the name.
          var text = this.columns[j] != null ? this.columns[j].ColumnName : this.grid.GetCellValue(0, j);
          var value = j != row ? this.grid.GetCellValue(1, j) : str;
          // A row is listed if it is the edited row or carries bit 4. Example: row 0 has flag 4,
          // row 1 has flags 2|4, and row 2 is edited to x; the statement lists rows 0 and 2, with
          // x as the second value.
          if (j == row || (this.grid.rowFlags[j] & 4) == 4) {
            if (hasColumn) {
              stringBuilder.Append(LazyStringTable.os()).Append(LazyStringTable.BFA());
              valuesBuilder.Append(LazyStringTable.os()).Append(LazyStringTable.BFA());
            }
            hasColumn = true;
            stringBuilder.Append(this.database.QuoteIdentifiers(text, false));
            // Values go through FormatFieldValue when metadata exists and are used raw otherwise.
            valuesBuilder.Append(this.columns[j] == null ? value : this.columns[j].FormatFieldValue(value));
          }
        }
      }

      // Quote characters are stripped, the text is optionally formatted, and the result overwrites
      // anything typed in the editor.
      var sql = this.FormatSql(this.database.StripQuoteChars(stringBuilder + LazyStringTable.Qp() + valuesBuilder + LazyStringTable.Qp()));
      this.editor.Text = sql;
    }

    /// <summary>
    /// 更新文の作成
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void BuildUpdateStatement(int row, string str) {
      // Assignments take column 2 (edited values) and conditions take column 1 (original values),
      // so the row is still located when a key column itself is changed.
      var stringBuilder = new StringBuilder();
      var whereBuilder = new StringBuilder();
      whereBuilder.Append(Logger.Ma).Append(LazyStringTable.Rt());
      stringBuilder.Append(LazyStringTable.rf() + this.database.QuoteIdentifiers(this.tableInfo.QuoteQualifiedName(LazyStringTable.E()), false)).Append(Logger.Ma);
      var hasColumn = false;
      var hasCondition = false;
      for (var j = 0; j < this.grid.RowCount; j++) {
        if ((this.grid.rowFlags[j] & 2) != 2) {
          var text = this.columns[j] != null ? this.columns[j].ColumnName : this.grid.GetCellValue(0, j);
          var value = j != row ? this.grid.GetCellValue(2, j) : str;
          if (j == row || (this.grid.rowFlags[j] & 4) == 4) {
            if (hasColumn) {
              stringBuilder.Append(LazyStringTable.aKS()).Append(LazyStringTable.Wu());
            }
            else {
              stringBuilder.Append(LazyStringTable.aKs());
            }
            hasColumn = true;
            stringBuilder.Append(this.database.QuoteIdentifiers(text, false)).Append(LazyStringTable.Rb()).Append(this.columns[j] == null ? value : this.columns[j].FormatFieldValue(value));
          }
          // Key rows (bit 1) add a condition whether or not they are also assigned; excluded rows
          // (bit 2) add neither.
          if ((this.grid.rowFlags[j] & 1) == 1) {
            if (hasCondition) {
              whereBuilder.Append(LazyStringTable.RU());
            }
            hasCondition = true;
            if (this.columns[j] == null) {
              whereBuilder.Append(this.database.QuoteIdentifiers(text, false)).Append(LazyStringTable.Rb()).Append(this.database.QuoteIdentifiers(this.grid.GetCellValue(1, j), false));
            }
            else {
              whereBuilder.Append(this.columns[j].CreateWhereClause(this.grid.GetCellValue(1, j), LazyStringTable.Rb(), null));
            }
          }
        }
      }

      var sql = this.FormatSql(this.database.StripQuoteChars(stringBuilder + whereBuilder.ToString()));
      this.editor.Text = sql;
    }

    /// <summary>
    /// 適用ボタンのクリック
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void OnApplyClick(object sender, EventArgs e) {
      try {
        this.Apply();
      }
      catch (Exception ex) {
        // Exceptions from Apply, including those from FileInfo when a file is missing, are logged
        // and the dialog stays open.
        Logger.a(ex.Message);
      }
    }

    /// <summary>
    /// 行切り替え
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void OnCurrentCellChanged(object sender, EventArgs e) {
      if (this.grid.CurrentRow == null) {
        return;
      }
      // Grid rows line up with columns, so the current row index selects the metadata whose type
      // is shown. A null entry shows a fixed text instead.
      var index = this.grid.CurrentRow.Index;
      this.columnTypeLabel.Text = this.columns[index] == null ? LazyStringTable.BFa() : this.columns[index].PrintColumnDataTypeWithLength(false, true);
    }

    /// <summary>
    /// 行の除外の切り替え
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void OnGridDoubleClick(object sender, EventArgs e) {
      // Nothing happens when no cell is current or the click was on a header (negative index).
      if (this.grid.CurrentCell == null || this.grid.CurrentCell.ColumnIndex < 0 || this.grid.CurrentCell.RowIndex < 0) {
        return;
      }
      // XOR with 2 toggles the excluded bit. The SQL is not rebuilt here, so the change appears in
      // the statement at the next RowChanged.
      this.grid.rowFlags[this.grid.CurrentCell.RowIndex] ^= 2;
      this.grid.Invalidate();
    }

    /// <summary>
    /// セルの編集終了
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void OnRowChanged(object sender, int row, string value) {
      this.BuildStatement(row, value);
    }

    /// <summary>
    /// 変更値を列に適用
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void ApplyChangesToSource() {
      // Only Update writes back, copying the edited column 2 into the source data at rowIndex.
      if (this.mode == WizardMode.Insert || this.mode == WizardMode.Duplicate) {
        return;
      }

      for (var j = 0; j < this.sourceGrid.ColumnCount; j++) {
        var text = this.table.GetCell(2, j, false);
        // Empty cells are skipped, so a blank edited cell leaves the source value as it was.
        if (!string.IsNullOrEmpty(text)) {
          sourceGrid.GetDataSource().SetCellValue(j, rowIndex, text);
        }
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// グラフィック要素のインスタンス化
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void InitializeComponent() {
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.columnTypeLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.buttonPanel = new System.Windows.Forms.Panel();
      this.closeOnApplyCheckBox = new System.Windows.Forms.CheckBox();
      this.applyButton = new TransparentImageButton();
      this.closeButton = new TransparentImageButton();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.statusStrip.SuspendLayout();
      this.buttonPanel.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.SuspendLayout();

      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.columnTypeLabel});
      this.statusStrip.Location = new System.Drawing.Point(0, 377);
      this.statusStrip.Name = LazyStringTable.BFB();
      this.statusStrip.Size = new System.Drawing.Size(499, 22);
      this.statusStrip.TabIndex = 0;
      this.statusStrip.Text = LazyStringTable.aEB();

      this.columnTypeLabel.Name = LazyStringTable.BFb();
      this.columnTypeLabel.Size = new System.Drawing.Size(118, 17);
      this.columnTypeLabel.Text = LazyStringTable.aEj();

      this.buttonPanel.Controls.Add(this.closeOnApplyCheckBox);
      this.buttonPanel.Controls.Add(this.applyButton);
      this.buttonPanel.Controls.Add(this.closeButton);
      this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.buttonPanel.Location = new System.Drawing.Point(0, 339);
      this.buttonPanel.Name = LazyStringTable.ZE();
      this.buttonPanel.Size = new System.Drawing.Size(499, 38);
      this.buttonPanel.TabIndex = 1;

      this.closeOnApplyCheckBox.AutoSize = true;
      this.closeOnApplyCheckBox.Checked = true;
      this.closeOnApplyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.closeOnApplyCheckBox.Location = new System.Drawing.Point(234, 11);
      this.closeOnApplyCheckBox.Name = LazyStringTable.BCo();
      this.closeOnApplyCheckBox.Size = new System.Drawing.Size(187, 17);
      this.closeOnApplyCheckBox.TabIndex = 2;
      this.closeOnApplyCheckBox.Text = LazyStringTable.BFC();
      this.closeOnApplyCheckBox.UseVisualStyleBackColor = true;

      this.applyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.applyButton.Location = new System.Drawing.Point(113, 6);
      this.applyButton.Name = LazyStringTable.BCp();
      this.applyButton.Size = new System.Drawing.Size(95, 28);
      this.applyButton.TabIndex = 1;
      this.applyButton.Text = LazyStringTable.BCQ();
      this.applyButton.TransparentColor = System.Drawing.Color.White;
      this.applyButton.UseVisualStyleBackColor = true;
      this.applyButton.Click += new System.EventHandler(this.OnApplyClick);

      this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.closeButton.Location = new System.Drawing.Point(12, 6);
      this.closeButton.Name = LazyStringTable.adp();
      this.closeButton.Size = new System.Drawing.Size(95, 28);
      this.closeButton.TabIndex = 0;
      this.closeButton.Text = LazyStringTable.ZG();
      this.closeButton.TransparentColor = System.Drawing.Color.White;
      this.closeButton.UseVisualStyleBackColor = true;

      this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer.Location = new System.Drawing.Point(0, 0);
      this.splitContainer.Name = LazyStringTable.BFc();
      this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer.Size = new System.Drawing.Size(499, 339);
      this.splitContainer.SplitterDistance = 162;
      this.splitContainer.TabIndex = 2;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.closeButton;
      this.ClientSize = new System.Drawing.Size(499, 399);
      this.Controls.Add(this.splitContainer);
      this.Controls.Add(this.buttonPanel);
      this.Controls.Add(this.statusStrip);
      this.Name = LazyStringTable.BFD();
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = LazyStringTable.BFD();

      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.buttonPanel.ResumeLayout(false);
      this.buttonPanel.PerformLayout();
      this.splitContainer.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
