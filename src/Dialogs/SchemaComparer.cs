/*
 * Compares the tables, views and stored procedures of two connected databases and writes the
 * differences as report files. RunComparison connects both sides, and SaveReport then runs one or
 * two BuildReport passes. Each pass loads object lists into inherited fields, fills a summary
 * table per object kind through the Compare methods, and then emits the per-object details. The
 * per-object compare methods return 0 for a difference, 1 for a match and 2 when the check was
 * skipped, and they append detail tables to the object's Description or Prefix, which the detail
 * and Write*Report methods emit later. The Sections list, read through IsOptionEnabled, decides
 * which checks run, and IsDirty is polled throughout so a run can stop early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using Dialogs2;
using Resources2;
using WinSQL.Logic;
using Properties = WinSQL.Properties;

namespace Dialogs;
    ///	<summary>
    ///	Comparison class to get the schema comparison
    ///</summary>
internal class SchemaComparer : DiffSessionBase {
		/// <summary>
		/// The step numbers index stepWeights and are the values passed to ReportProgress. Their
		/// order follows BuildReport: fetch tables, views and procedures, then the table, view and
		/// procedure details, so the weights of all earlier steps form the base percentage of a
		/// later step.
		/// </summary>
		private const int StepTables = 0;
		private const int StepViews = 1;
		private const int StepProcedures = 2;
		private const int StepTableDetails = 3;
		private const int StepViewDetails = 4;
		private const int StepProcedureDetails = 5;
		/// <summary>
		/// User-given labels for the two sides. BuildReport wraps them into SourceLabel and
		/// TargetLabel, and ReadExtraSettings and WriteExtraSettings persist them.
		/// </summary>
		internal string SourceLabel2;

		internal string TargetLabel2;
		/// <summary>
		/// Share of the overall progress for each step, indexed by the Step constants and filled in
		/// the constructor.
		/// </summary>
		private readonly int[] stepWeights = new int[6];

		/// <summary>
		/// One ScriptObjectOptions per compared object kind. IsOptionEnabled finds entries by
		/// ObjectName, while ReadExtraSettings and WriteExtraSettings rely on their position in the
		/// list.
		/// </summary>
		internal readonly List<ScriptObjectOptions> Sections = new List<ScriptObjectOptions>(4);

		/// <summary>
		///	Initializes a new instance of the <see cref="SchemaComparer" />
		///	class.
		/// </summary>
		internal SchemaComparer() {
			// The default sections are added first so IsOptionEnabled can answer before any
			// settings are read. ReadExtraSettings may replace them later.
			this.AddDefaultSections();
			OutputFile = Path.Combine(FileHelper.a(false), LazyStringTable.BfD());
			SchemaOnly = true;
			IncludeViews = true;
			SourceOwner = LazyStringTable.Bfd();
			SourceLabel2 = LazyStringTable.BfE();
			TargetLabel2 = LazyStringTable.Bfe();
			// The six weights add up to 100 (5+5+5+40+20+25), so step 5 at 100 percent maps to 100
			// before the SchemaOnly halving in ReportProgress.
			this.stepWeights[StepTables] = 5;
			this.stepWeights[StepViews] = 5;
			this.stepWeights[StepProcedures] = 5;
			this.stepWeights[StepTableDetails] = 40;
			this.stepWeights[StepViewDetails] = 20;
			this.stepWeights[StepProcedureDetails] = 25;
		}

		/// <summary>
		/// Adds the weights of all earlier steps to this step's weight scaled by percent, using
		/// integer division. For example, step 3 at 50 percent gives 5+5+5 + 40*50/100 = 35.
		/// </summary>
		private void ReportProgress(int step, int percent, string message, ComparisonBase progress) {
			int total = 0;
			for (int index = 0; index < step; index++) {
				total += this.stepWeights[index];
			}
			total += this.stepWeights[step] * percent / 100;
			// A SchemaOnly run makes two BuildReport passes, so each pass fills half the bar and
			// the second pass (ReportWritten set) is shifted up by 50. The 35 above becomes 17 in
			// the first pass and 67 in the second.
			if (SchemaOnly) {
				if (ReportWritten) {
					total = total / 2 + 50;
				} else {
					total /= 2;
				}
			}

			// A null callback skips reporting, so every caller may pass progress straight through.
			progress?.Invoke(message, total);
		}

		/// <summary>
		/// Scans Sections for entries whose ObjectName equals section. The first such entry that is
		/// disabled gives false. With no option given, an enabled entry gives true. Otherwise the
		/// IsIncluded of the first item named option is returned. If the entry has no such item,
		/// later entries with the same name are tried, and the method falls through to false, as it
		/// does for an unknown section.
		/// </summary>
		private bool IsOptionEnabled(string section, string option = null) {
			foreach (ScriptObjectOptions options in this.Sections) {
				if (!options.ObjectName.Equals(section)) {
					continue;
				}
				if (options.IsEnabled == false) {
					return false;
				}
				if (string.IsNullOrEmpty(option)) {
					return true;
				}
				foreach (ScriptOptionItem item in options.Options) {
					if (item.Name.Equals(option)) {
						return item.IsIncluded;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Builds the report file name of the procedure.
		/// </summary>
		private object GetReportFileName(ProcedureInfo procedure) {
			// The name is BCV(), then the file name of OutputFile with every '.' turned into '_',
			// then the schema and procedure name joined by PT(). An OutputFile ending in
			// "diff.htm" with schema "dbo" and procedure "GetUser" gives BCV() + "diff_htm" +
			// "dbo" + PT() + "GetUser".
			string fileName = LazyStringTable.BCV() + Path.GetFileName(OutputFile).Replace('.', '_');
			if (string.IsNullOrEmpty(procedure.SchemaName)) {
				fileName += procedure.TableName;
			} else {
				fileName = fileName + procedure.SchemaName + LazyStringTable.PT() + procedure.TableName;
			}
			// Only this overload turns ';' into '_', and it does so over the whole name, including
			// the part taken from OutputFile.
			return fileName.Replace(';', '_');
		}
		/// <summary>
		/// Builds the report file name of the table or view.
		/// </summary>
		private object GetReportFileName(TableInfo table) {
			// Same scheme as the procedure overload, using OwnerName. The links built in
			// CompareTables and CompareViews and the file written by WriteObjectReport all come
			// from this name, so the links and files stay in step only while this method is the
			// single source.
			string fileName = LazyStringTable.BCV() + Path.GetFileName(OutputFile).Replace('.', '_');
			if (string.IsNullOrEmpty(table.OwnerName)) {
				fileName += table.TableName;
			} else {
				fileName = fileName + table.OwnerName + LazyStringTable.PT() + table.TableName;
			}
			return fileName;
		}

		/// <summary>
		///	Adds the default comparison setting.
		/// </summary>
		private void AddDefaultSections() {
			// Clearing first keeps repeated calls from adding duplicate sections, which
			// IsOptionEnabled would match in list order.
			this.Sections.Clear();
			this.Sections.Add(new ScriptObjectOptions(ScriptObjectOptions.Tables, true));
			this.Sections.Add(new ScriptObjectOptions(ScriptObjectOptions.Views, true));
			this.Sections.Add(new ScriptObjectOptions(ScriptObjectOptions.StoredProcedures, true));
			this.Sections.Add(new ScriptObjectOptions(ScriptObjectOptions.DatabaseSpecificExtensions, true));
		}

		/// <summary>
		///	Loads the all stored procedure names.
		/// </summary>
		private void LoadProcedures() {
			try {
				// The source list is filtered by TargetFilter and the target list by TargetPath.
				// An empty filter is passed as null. If the source call throws, neither list is
				// assigned in this call.
				SourceProcedures = SourceDatabase.FindProcedures(!string.IsNullOrEmpty(TargetFilter) ? TargetFilter : null, null, null);
				TargetProcedures = TargetDatabase.FindProcedures(!string.IsNullOrEmpty(TargetPath) ? TargetPath : null, null, null);
			} catch (Exception ex) {
				// Failures only set ErrorMessage here. BuildReport carries on, and
				// CompareProcedures returns early if either list is null.
				ErrorMessage = LazyStringTable.BfF() + ex.Message;
			}
		}

		/// <summary>
		///	Loads both tables names.
		/// </summary>
		private bool LoadTables() {
			try {
				// The type argument aF() is the same value CompareTables later checks against
				// ObjectKind.
				this.SourceTables =
					SourceDatabase.FindTables(null, !string.IsNullOrEmpty(TargetFilter) ? TargetFilter : null, null, LazyStringTable.aF(), null);
				TargetTables =
					TargetDatabase.FindTables(null, !string.IsNullOrEmpty(TargetPath) ? TargetPath : null, null, LazyStringTable.aF(), null);
                return true;
			} catch (Exception ex) {
				// Returning false makes BuildReport abort the pass. Table loading is the only
				// fetch whose failure stops the report.
				ErrorMessage = LazyStringTable.BfF() + ex.Message;
                return false;
			}
		}

        /// <summary>
		///	Loads both views names.
		/// </summary>
		private void LoadViews() {
			try {
				SourceViews =
					SourceDatabase.FindTables(null, !string.IsNullOrEmpty(TargetFilter) ? TargetFilter : null, null, LazyStringTable.aP(), null);
				TargetViews =
					TargetDatabase.FindTables(null, !string.IsNullOrEmpty(TargetPath) ? TargetPath : null, null, LazyStringTable.aP(), null);
			} catch (Exception ex) {
				// View loading failures are only logged. CompareViews returns early when either
				// view list is null.
				Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bff() + ex.Message);
			}
		}

		/// <summary>
		///	Runs the comparison and writes the report.
		/// </summary>
		/// <returns><c>true</c> if the report was generated.</returns>
		internal bool RunComparison(ComparisonBase progress) {
			// The checks run in order: output path, then connecting both sides, then writing. A
			// blank path fails before any connection is opened.
			if (string.IsNullOrEmpty(OutputFile)) {
				ErrorMessage = Properties.Strings.OutputFileCannotBeLeftBlank;
				return false;
			}
			if (!this.ConnectBoth()) {
				return false;
			}

			bool result = false;
			try {
				// Exceptions from SaveReport are caught and turned into ErrorMessage, so
				// CloseConnections below runs whether SaveReport returns or throws. It is not
				// reached when ConnectBoth fails.
				result = this.SaveReport(progress);
			} catch (Exception ex) {
				ErrorMessage = string.Format(Properties.Strings.UnableToGenerateReport,
					ex.Message);
				Logger.A(Logger.LogLevel.Error2, LazyStringTable.BfG() + ex.Message);
			}
			base.CloseConnections();
			return result;
		}

		/// <summary>
		/// Save the Comparison Report
		/// </summary>
		/// <param name="progress"></param>
		private bool SaveReport(ComparisonBase progress) {
			// The output folder must be prepared and old output deleted before anything is
			// written. Either failure ends the save with nothing written.
			if (!this.PrepareOutputFolder()) {
				return false;
			}
			if (!base.DeleteOldOutput()) {
				return false;
			}
			// Resetting IsDirty here keeps an earlier cancellation from making BuildReport stop at
			// its first check.
			this.IsDirty = false;
			StringBuilder report = new StringBuilder();

			if (SchemaOnly) {
				// SchemaOnly produces two pass files whose paths ResolveFilePath derives from
				// OutputFile, plus OutputFile itself, which receives the AppendFileNames text for
				// both.
				string firstFile = this.ResolveFilePath(OutputFile, 2);
				string secondFile = this.ResolveFilePath(OutputFile, 3);

				bool result = this.BuildReport(report, progress);
                // A failed first pass returns before any of the three files is written.
                if (!result) return false;
                FileHelper.A(report.ToString(), firstFile, false);

				// second half
				report.Clear();
				// The second pass runs with source and target swapped. ReportWritten moves its
				// progress into the upper half and switches the per-object file suffix, so detail
				// files from the two passes do not overwrite each other.
				this.SwapSourceAndTarget();
				ReportWritten = true;
				result = BuildReport(report, progress);
                FileHelper.A(report.ToString(), secondFile, false);
				report.Clear();
				AppendFileNames(report, firstFile, secondFile);
                FileHelper.A(report.ToString(), OutputFile, false);
                // Only the second pass's result is returned. Its file and the OutputFile are
                // written whether it succeeded or not.
                return result;
			}
			// A single pass clears ReportWritten, so progress is not shifted and the first-pass
			// suffix is used.
			ReportWritten = false;
			bool single = this.BuildReport(report, progress);
            FileHelper.A(report.ToString(), OutputFile, false);
            return single;
		}

        protected override string GetSettingsRoot(bool current = true) {
			// The flag picks one of two settings roots. This class reads and writes its own values
			// only under the root for true.
			return current ? LazyStringTable.Bfg() : LazyStringTable.BfH();
        }

		internal override bool ReadExtraSettings(XmlDocument document) {
			// Each label comes from its node under the current root, or E() when the node is
			// missing. The lookup runs twice: once for the null test and once for the text.
			SourceLabel2 = document.SelectSingleNode(
				this.GetSettingsRoot(true) + LazyStringTable.Bfh()) == null
				? LazyStringTable.E()
				: document.SelectSingleNode(this.GetSettingsRoot(true) + LazyStringTable.Bfh()).InnerText;
			TargetLabel2 = document.SelectSingleNode(
				this.GetSettingsRoot(true) + LazyStringTable.BfI()) == null
				? LazyStringTable.E()
				: document.SelectSingleNode(
					this.GetSettingsRoot(true) + LazyStringTable.BfI()).InnerText;

			XmlNodeList nodes = document.SelectNodes(this.GetSettingsRoot(true) + LazyStringTable.Bfi());
			// Validation runs before Sections is cleared, so a missing or short section list
			// leaves the current Sections untouched and returns false with ErrorMessage set.
			if (nodes == null) {
				ErrorMessage = Properties.Strings.UnableToFindPrimaryObject;
				return false;
			}
			if (nodes.Count < 4) {
				ErrorMessage = Properties.Strings.ThereMustBeAtLeast4PrimaryObjects;
				return false;
			}

			this.Sections.Clear();
			// The first four nodes replace the sections by position. Any extra nodes are ignored.
			this.Sections.Add(new ScriptObjectOptions(nodes[0]));
			this.Sections.Add(new ScriptObjectOptions(nodes[1]));
			this.Sections.Add(new ScriptObjectOptions(nodes[2]));
			this.Sections.Add(new ScriptObjectOptions(nodes[3]));
			return true;
		}

		/// <summary>
		/// Returns 2 when index comparison is switched off or the source table has no indexes, 0
		/// when any considered source index has no target index with the same column list, and 1
		/// otherwise. The detail table is appended to source.Description.
		/// </summary>
		private int CompareIndexes(
			TableInfo source, TableInfo target, ComparisonBase progress) {
			int result = 1;
			if (!IsOptionEnabled(ScriptObjectOptions.Tables, ScriptObjectOptions.Indexes)) {
				return 2;
			}

			string prefix;
			if (SourceConnection.Plugin == null) {
				prefix = LazyStringTable.E();
			} else {
				// A source index whose name starts with this plugin-supplied prefix is left out of
				// the comparison. With no plugin, or a null or empty prefix, every index is
				// considered.
				prefix = SourceConnection.Plugin.GetValue(
					LazyStringTable.BfJ());
			}

			List<DBIndex> sourceIndexes = source.EnsureIndexes(SourceDatabase);
			List<DBIndex> targetIndexes = target.EnsureIndexes(TargetDatabase);

			// With no source indexes, nothing is appended to the description. If the target has no
			// indexes, every considered source index counts as missing.
			if (sourceIndexes == null || sourceIndexes.Count == 0) {
				return 2;
			}
			ResultTable table = new ResultTable(4);

			table.SetHeader(LazyStringTable.Bfj(), 0);
			table.SetHeader(LazyStringTable.BfK(), 1);
			table.SetHeader(LazyStringTable.nE(), 2);
			table.SetHeader(LazyStringTable.Bfk(), 3);

			progress?.Invoke(LazyStringTable.BfL() + source.QuoteQualifiedName(LazyStringTable.E()), -1);

			for (int index = 0; index < sourceIndexes.Count; index++) {
				if (this.IsDirty) return 2;

				DBIndex sourceIndex = sourceIndexes[index];
				if (!string.IsNullOrEmpty(prefix) && sourceIndex.Name.StartsWith(prefix)) {
					continue;
				}
				// Rows are keyed by index + 1 in the source list, so a skipped index has no cells
				// set in its row.
				table.SetCell(0, index + 1, sourceIndex.Name);

				if (targetIndexes != null && targetIndexes.Count > 0) {
					bool found = false;
					foreach (DBIndex targetIndex in targetIndexes) {
						// Indexes are paired by their ColNames column list, not by name.
						// Uniqueness and name are then compared as separate cells.
						if (!targetIndex.ColNames.Equals(sourceIndex.ColNames, this.GetStringComparison())) {
							continue;
						}
						bool identical = true;
						found = true;
						table.SetCell(1, index + 1, SourceLabel);
						table.SetCell(2, index + 1,
							targetIndex.Unique == sourceIndex.Unique ? SourceLabel : TargetLabel);
						if (targetIndex.Name.Equals(sourceIndex.Name, this.GetStringComparison())) {
							table.SetCell(3, index + 1, SourceLabel);
						} else {
							identical = false;
							table.SetCell(3, index + 1, TargetLabel);
						}

						// The scan stops only at a target index with the same columns and the same
						// name. Otherwise, later candidates overwrite the cells. If the target has
						// IX_A then IX_B on the same columns and the source has IX_B, IX_A first
						// marks the name cell with TargetLabel, then IX_B rewrites it with
						// SourceLabel and stops the scan.
						if (identical) {
							break;
						}
					}

					// No target index shares the column list, so the row reads as missing and the
					// whole comparison becomes 0.
					if (!found) {
						table.SetCell(1, index + 1, TargetLabel);
						table.SetCell(2, index + 1, ReportTitle);
						table.SetCell(3, index + 1, ReportTitle);
						result = 0;
					}
				} else {
					table.SetCell(1, index + 1, TargetLabel);
					table.SetCell(2, index + 1, ReportTitle);
					table.SetCell(3, index + 1, ReportTitle);
					result = 0;
				}
			}

			StringBuilder html = new StringBuilder();
			html.Append(LazyStringTable.Bfl());
			this.AppendHtmlTable(html, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.Bfm());
			html.Append(LazyStringTable.Bcb());
			// The text is appended, not assigned, because CompareTables has already written the
			// object header and the column table into Description.
			source.Description += html.ToString();
			return result;
		}

		/// <summary>
		/// Compares the parameters of two procedures by name. It returns 2 when stored procedures
		/// are disabled, 0 when a source parameter is missing in the target, and 1 otherwise. The
		/// table is appended to source.Prefix.
		/// </summary>
		private int CompareParameters(
			ProcedureInfo source, ProcedureInfo target, ComparisonBase progress) {

			if (source == null || target == null) {
				// Both procedures must be non-null. CompareProcedures only calls this with a
				// matched pair.
				throw new ArgumentNullException(LazyStringTable.BfN());
			}

			int result = 1;
			if (!this.IsOptionEnabled(ScriptObjectOptions.StoredProcedures)) {
				return 2;
			}
			List<DbColumnInfo> sourceParameters = source.GetColumns(SourceDatabase);
			List<DbColumnInfo> targetParameters = target.GetColumns(TargetDatabase);

			ResultTable table = new ResultTable(3);

			table.SetHeader(LazyStringTable.Bfn(), 0);
			table.SetHeader(Properties.Strings.Exists, 1);
			table.SetHeader(LazyStringTable.BfO(), 2);

			progress?.Invoke(
				string.Format(Properties.Strings.ComparingSchemaFor, source.TableName), -1);

			for (int index = 0; index < sourceParameters.Count; index++) {
				DbColumnInfo sourceParameter = sourceParameters[index];
				table.SetCell(0, index + 1, LazyStringTable.awq() + sourceParameter.ColumnName + LazyStringTable.awR());

				bool found = false;
				// The scan does not stop at a match, so when the target lists the same name twice,
				// the last one fills the cells.
				foreach (DbColumnInfo targetParameter in targetParameters) {
					if (!targetParameter.ColumnName.Equals(sourceParameter.ColumnName, this.GetStringComparison())) {
						continue;
					}
					found = true;
					// A found parameter shows ReportFooter in the exists column when the
					// Parameters option is off, and likewise in the type column when ParameterType
					// is off.
					table.SetCell(1, index + 1, !this.IsOptionEnabled(ScriptObjectOptions.StoredProcedures, ScriptObjectOptions.Parameters) ? ReportFooter : SourceLabel);
					if (!this.IsOptionEnabled(ScriptObjectOptions.StoredProcedures, ScriptObjectOptions.ParameterType)) table.SetCell(2, index + 1, ReportFooter);
                    else {
						table.SetCell(2, index + 1, sourceParameter.ColumnType == targetParameter.ColumnType ? SourceLabel : TargetLabel);
					}
				}

				if (found) {
					continue;
				}
				// A source parameter with no match in the target marks the procedure as different.
				table.SetCell(1, index + 1, TargetLabel);
				table.SetCell(2, index + 1, ReportTitle);
				result = 0;
			}

			StringBuilder html = new StringBuilder();
			html.Append(LazyStringTable.Bcb());
			this.AppendHtmlTable(html, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.Bfo());
			html.Append(LazyStringTable.Bcb());
			// CompareProcedures sets Prefix to the object header before this call, so the
			// parameter table lands beneath it.
			source.Prefix += html.ToString();
			return result;
		}

		/// <summary>
		/// Compares a table's columns by name and fills seven cells per source column. It returns 2
		/// when tables are disabled or either column list is unavailable, 0 when a column is
		/// missing or its data type or length differs, and 1 otherwise.
		/// </summary>
		private int CompareTableColumns(
			TableInfo source, TableInfo target, ComparisonBase progress) {

			int result = 1;
			if (!this.IsOptionEnabled(ScriptObjectOptions.Tables)) {
				return 2;
			}
			// Both tables are resolved before Columns is read, so the null checks below reflect
			// the resolved state.
			SourceDatabase.ResolveTable(source, SourceConnection.Plugin);
			TargetDatabase.ResolveTable(target, TargetConnection.Plugin);

			if (source.Columns == null) {
				Logger.A(Logger.LogLevel.Error2, LazyStringTable.BfP() + source.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.Bfp());
				return 2;
			}
			if (target.Columns == null) {
				Logger.A(Logger.LogLevel.Error2, LazyStringTable.BfP() + target.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.Bfp());
				return 2;
			}
			ResultTable table = new ResultTable(7);
			table.SetHeader(Properties.Strings.FieldName, 0);
			table.SetHeader(Properties.Strings.Exists, 1);
			table.SetHeader(Properties.Strings.Datatype, 2);
			table.SetHeader(Properties.Strings.Length, 3);
			table.SetHeader(LazyStringTable.GetString871(), 4);
			table.SetHeader(
				LazyStringTable.EN(), 5);
			table.SetHeader(LazyStringTable.BfQ(), 6);

			progress?.Invoke(
				string.Format(Properties.Strings.ComparingSchemaFor, source.QuoteQualifiedName(LazyStringTable.E())), -1);

			for (int index = 0; index < source.Columns.Count; index++) {
				// A cancellation returns 2 partway through and discards the partly built table, so
				// nothing is appended to Description.
				if (this.IsDirty) return 2;

				DBColumn sourceColumn = source.Columns[index];
				table.SetCell(0, index + 1, LazyStringTable.awq() + sourceColumn.ColumnName + LazyStringTable.awR());

				bool found = false;
				foreach (DBColumn targetColumn in target.Columns) {
					// Columns are paired by name under GetStringComparison. There is no break, so
					// a duplicate target name lets the last match fill the row.
					if (sourceColumn.ColumnName.Equals(targetColumn.ColumnName, this.GetStringComparison())) {
						found = true;
						table.SetCell(1, index + 1, !this.IsOptionEnabled(ScriptObjectOptions.Tables, ScriptObjectOptions.FieldNames) ? ReportFooter : SourceLabel);
						// Data type and length are both controlled by the FieldDataTypes option.
						// When it is off, only the type cell gets ReportFooter and the length cell
						// is not set.
						if (!this.IsOptionEnabled(ScriptObjectOptions.Tables, ScriptObjectOptions.FieldDataTypes)) {
							table.SetCell(2, index + 1, ReportFooter);
						} else {
							if (sourceColumn.Datatype == targetColumn.Datatype) table.SetCell(2, index + 1, SourceLabel);
                            else {
								table.SetCell(2, index + 1, TargetLabel);
								result = 0;
							}

							if (sourceColumn.ColumnLength == targetColumn.ColumnLength) table.SetCell(3, index + 1, SourceLabel);
                            else {
								table.SetCell(3, index + 1, TargetLabel);
								result = 0;
							}
						}

						if (!this.IsOptionEnabled(ScriptObjectOptions.Tables, ScriptObjectOptions.Nullability)) {
							table.SetCell(4, index + 1, ReportFooter);
						} else {
							table.SetCell(4, index + 1,
								sourceColumn.Nullable == targetColumn.Nullable ? SourceLabel : TargetLabel);
						}

						if (!this.IsOptionEnabled(ScriptObjectOptions.Tables, ScriptObjectOptions.DefaultValue)) {
							table.SetCell(5, index + 1, ReportFooter);
						} else {
							// Both null or empty counts as the same default. Otherwise the source
							// must be non-null and equal to the target under GetStringComparison.
							// So null and "" match, "0" and null differ, and "GETDATE()" and
							// "getdate()" match only when the comparison ignores case.
							bool sameDefault = string.IsNullOrEmpty(sourceColumn.DefaultValue) &&
							       string.IsNullOrEmpty(targetColumn.DefaultValue) ||
							       sourceColumn.DefaultValue != null &&
							       sourceColumn.DefaultValue.Equals(targetColumn.DefaultValue,
								       this.GetStringComparison());
							table.SetCell(5, index + 1, sameDefault ? SourceLabel : TargetLabel);
						}

						if (!this.IsOptionEnabled(ScriptObjectOptions.Tables, ScriptObjectOptions.ForeignKeyRelationships)) {
							table.SetCell(6, index + 1, ReportFooter);
						} else {
							// ReportTitle is shown when the source table has no foreign keys, or
							// when none of them starts from this column.
							List<FkField> sourceKeys = source.GetForeignKeysByParent(true);
							if (sourceKeys == null || sourceKeys.Count == 0) {
								table.SetCell(6, index + 1, ReportTitle);
							} else {
								bool keyFound = false;
								foreach (FkField sourceKey in sourceKeys) {
									// A source key is matched to the column with plain Equals. A
									// target key is matched with GetStringComparison.
									if (!sourceKey.ThisFieldName.Equals(sourceColumn.ColumnName)) {
										continue;
									}
									keyFound = true;
									List<FkField> targetKeys = target.GetForeignKeysByParent(true);

									if (targetKeys == null || targetKeys.Count == 0) {
										table.SetCell(6, index + 1, TargetLabel);
										result = 0;
									} else {
										bool targetKeyFound = false;
										foreach (FkField targetKey in targetKeys) {
											if (!targetKey.ThisFieldName.Equals(
												    targetColumn.ColumnName, this.GetStringComparison())) {
												continue;
											}
											targetKeyFound = true;

											// When IncludeTriggers is set, the fully qualified
											// names of the two tables must be equal. Otherwise
											// only TableName is compared, together with the column
											// name in both cases. The last matching target key
											// decides the cell.
											if (this.IncludeTriggers) {
												if (source.QuoteQualifiedName(LazyStringTable.E())
													    .Equals(
														    target.QuoteQualifiedName(LazyStringTable.E()),
														    this.GetStringComparison()) &&
												    sourceColumn.ColumnName
													    .Equals(
														    targetColumn.ColumnName,
														    this.GetStringComparison())) {
													table.SetCell(6, index + 1, SourceLabel);
												} else {
													table.SetCell(6, index + 1, TargetLabel);
												}
											} else {
												if (source.TableName.Equals(target.TableName, this.GetStringComparison()) &&
												    sourceColumn.ColumnName
													    .Equals(
														    targetColumn.ColumnName,
														    this.GetStringComparison())) {
													table.SetCell(6, index + 1, SourceLabel);
												} else {
													table.SetCell(6, index + 1, TargetLabel);
												}
											}
										}

										// The source column has a foreign key but the target
										// column has none.
										if (!targetKeyFound) {
											table.SetCell(6, index + 1, TargetLabel);
										}
									}
								}

								if (!keyFound) {
									table.SetCell(6, index + 1, ReportTitle);
								}
							}
						}
					}
				}

				if (found) {
					continue;
				}
				// A column missing from the target fills every other cell with ReportTitle and
				// marks the table as different.
				table.SetCell(1, index + 1, TargetLabel);
				table.SetCell(2, index + 1, ReportTitle);
				table.SetCell(3, index + 1, ReportTitle);
				table.SetCell(4, index + 1, ReportTitle);
				table.SetCell(5, index + 1, ReportTitle);
				table.SetCell(6, index + 1, ReportTitle);
				result = 0;
			}

			StringBuilder html = new StringBuilder();
			html.Append(LazyStringTable.Bfl());
			this.AppendHtmlTable(html, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.Bfo());
			html.Append(LazyStringTable.Bcb());
			// The column table is appended to the header that CompareTables placed in Description.
			// The index and trigger tables follow it.
			source.Description += html.ToString();
			return result;
		}

		/// <summary>
		///	Compare the triggers of the specified table.
		/// </summary>
		/// <param name="source">
		///	The table in source database.
		/// </param>
		/// <param name="target">
		///	The table in target database.
		/// </param>
		/// <param name="progress">display progress info</param>
		private int CompareTriggers(
			TableInfo source, TableInfo target, ComparisonBase progress) {
			// Compares triggers by name and type and their scripts by text. It returns 2 when the
			// check cannot or should not run, 0 when a source trigger is missing in the target,
			// and 1 otherwise.
			int result = 1;
			// Triggers are compared only when both sides have a plugin and both plugins return the
			// same GetKey(); otherwise the cell shows ReportTitle.
			if (SourceConnection.Plugin == null || TargetConnection.Plugin == null) return 2;
            if (!this.IsOptionEnabled(ScriptObjectOptions.Tables, ScriptObjectOptions.Triggers)) {
				return 2;
			}
			if (SourceConnection.Plugin.GetKey() !=
			    TargetConnection.Plugin.GetKey()) {
				return 2;
			}
			progress?.Invoke(
				string.Format(Properties.Strings.ComparingScriptFor,
					source.QuoteQualifiedName(LazyStringTable.E())), -1);
			List<DbTrigger> sourceTriggers = source.LoadTriggers(SourceDatabase, SourceConnection.Plugin);
			List<DbTrigger> targetTriggers = target.LoadTriggers(TargetDatabase, TargetConnection.Plugin);

			// With no source triggers, a note is appended and 1 is returned, so the table's
			// trigger cell shows a match even if the target has triggers.
			if (sourceTriggers == null || sourceTriggers.Count == 0) {
				source.Description += LazyStringTable.Bfq() + Properties.Strings.TriggerComparison + LazyStringTable.BfR()
				        + Properties.Strings.NoTriggersFound;
				return 1;
			}
			ResultTable table = new ResultTable(4);
			table.SetHeader(LazyStringTable.Bfr(), 0);
			table.SetHeader(LazyStringTable.BfS(), 1);
			table.SetHeader(LazyStringTable.Bfs(), 2);
			table.SetHeader(LazyStringTable.BfT(), 3);

			for (int index = 0; index < sourceTriggers.Count; index++) {
				if (this.IsDirty) return 2;

				DbTrigger sourceTrigger = sourceTriggers[index];
				table.SetCell(0, index + 1, sourceTrigger.TriggerName);
				table.SetCell(1, index + 1, sourceTrigger.TriggerType);

				bool found = false;
				if (targetTriggers != null && targetTriggers.Count != 0) {
					foreach (DbTrigger targetTrigger in targetTriggers) {
						// A target trigger pairs with a source trigger only when both the name and
						// the type match under GetStringComparison.
						if (!targetTrigger.TriggerName.Equals(
							    sourceTrigger.TriggerName, this.GetStringComparison()) ||
						    !targetTrigger.TriggerType.Equals(
							    sourceTrigger.TriggerType, this.GetStringComparison())) {
							continue;
						}
						table.SetCell(2, index + 1, SourceLabel);
						found = true;
						// Scripts are trimmed and compared ignoring case, whatever
						// GetStringComparison says, so a trailing newline or a keyword's case
						// alone does not count as a difference. There is no break, so a later
						// duplicate overwrites the cell.
						table.SetCell(3, index + 1,
							sourceTrigger.Script.Trim()
								.Equals(
									targetTrigger.Script.Trim(),
									StringComparison
										.CurrentCultureIgnoreCase)
								? SourceLabel
								: TargetLabel);
					}
				}

				if (found) {
					continue;
				}
				// A source trigger missing from the target makes the result 0.
				table.SetCell(2, index + 1, TargetLabel);
				table.SetCell(3, index + 1, ReportTitle);
				result = 0;
			}

			StringBuilder html = new StringBuilder();
			html.Append(LazyStringTable.Bfl());
			this.AppendHtmlTable(html, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.Bft());
			html.Append(LazyStringTable.Bcb());
			source.Description += html.ToString();
			return result;
		}

		/// <summary>
		/// Checks only that each view column exists in the target view. Unlike the table version,
		/// an unavailable column list returns 0, so CompareViews marks the view as different rather
		/// than skipped.
		/// </summary>
		private int CompareViewColumns(
			TableInfo source, TableInfo target, ComparisonBase progress) {
			int result = 1;
			if (!this.IsOptionEnabled(ScriptObjectOptions.Views)) {
				return 2;
			}
			SourceDatabase.ResolveTable(source, SourceConnection.Plugin);
			TargetDatabase.ResolveTable(target, TargetConnection.Plugin);

			if (source.Columns == null) {
				Logger.A(Logger.LogLevel.Error2,
					LazyStringTable.BfU() + source.QuoteQualifiedName(LazyStringTable.E()));
				return 0;
			}
			if (target.Columns == null) {
				Logger.A(Logger.LogLevel.Error2,
					LazyStringTable.BfU() + target.QuoteQualifiedName(LazyStringTable.E()));
				return 0;
			}
			ResultTable table = new ResultTable(2);
			table.SetHeader(Properties.Strings.FieldName, 0);
			table.SetHeader(Properties.Strings.Exists, 1);

			progress?.Invoke(string.Format(Properties.Strings.ComparingSchemaFor, source.QuoteQualifiedName(LazyStringTable.E())), -1);

			for (int index = 0; index < source.Columns.Count; index++) {
				DBColumn sourceColumn = source.Columns[index];
				table.SetCell(0, index + 1, LazyStringTable.awq() + sourceColumn.ColumnName + LazyStringTable.awR());

				bool found = false;
				foreach (DBColumn targetColumn in target.Columns) {
					// There is no break: every same-named target column sets the exists cell again
					// with the same value.
					if (!sourceColumn.ColumnName.Equals(targetColumn.ColumnName, this.GetStringComparison())) {
						continue;
					}
					found = true;
					table.SetCell(1, index + 1, !this.IsOptionEnabled(ScriptObjectOptions.Views, ScriptObjectOptions.FieldNames)
						? ReportFooter
						: SourceLabel);
				}

				if (found) {
					continue;
				}
				// A missing column sets the result to 0 but leaves the comparison running, so
				// every missing column gets a row.
				table.SetCell(1, index + 1, TargetLabel);
				result = 0;
			}

			StringBuilder html = new StringBuilder();
			html.Append(LazyStringTable.Bcb());
			this.AppendHtmlTable(html, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.Bfo());
			html.Append(LazyStringTable.BcC());
			// The table is appended to the view header that CompareViews placed in Description.
			source.Description += html.ToString();
			return result;
		}

		/// <summary>
		///	Serializes the comparison to file.
		/// </summary>
		internal override void WriteExtraSettings(XmlDocument document, XmlNode parent) {
			// The two labels are written first, then a container with one child per section in
			// list order. ReadExtraSettings reads back the first four of those children by
			// position.
			XmlNode node = document.CreateElement(LazyStringTable.Bfu());
			node.InnerText = this.SourceLabel2;

			parent.AppendChild(node);
			node = document.CreateElement(LazyStringTable.BfV());
			node.InnerText = this.TargetLabel2;
			parent.AppendChild(node);
			node = document.CreateElement(LazyStringTable.Bfv());
			foreach (ScriptObjectOptions section in this.Sections) {
				XmlNode child = document.CreateElement(LazyStringTable.BfW());
				section.WriteXml(document, child);
				node.AppendChild(child);
			}

			parent.AppendChild(node);
		}

		/// <summary>
		/// Saves the report to files
		/// </summary>
		/// <param name="procedure">the procedure whose report is saved</param>
		private void WriteProcedureReport(ProcedureInfo procedure) {
			// An empty Prefix with IncludeProcedures set means CompareProcedures found the
			// procedure identical and cleared it.
			if (this.IncludeProcedures && string.IsNullOrEmpty(procedure.Prefix)) {
				// only show diffs, skip same
				return;
			}
			StringBuilder report = new StringBuilder();
			base.AppendReportHeader(report);

			report.Append(LazyStringTable.Bfw());
			report.Append(procedure.Prefix);
			report.Append(LazyStringTable.BfX());
			report.Append(LazyStringTable.aXN());

			// The suffix follows ReportWritten, so each pass of a SchemaOnly run gets its own
			// file. CompareProcedures uses the same choice when it builds the link to this file.
			string suffix = this.ReportWritten
				? LazyStringTable.BCw()
				: LazyStringTable.BCW();
			// Path.GetDirectoryName returns null for a root path, and FileHelper.a(false) is then
			// used as the folder.
			string folder = Path.GetDirectoryName(this.OutputFile) ?? FileHelper.a(false);
			string file = Path.Combine(folder,
				this.GetReportFileName(procedure)?.ToString() + suffix + LazyStringTable.aZQ());
            FileHelper.A(report.ToString(), file, false);
		}

		/// <summary>
		/// Saves the report to files
		/// </summary>
		/// <param name="table">the table or view whose report is saved</param>
		private void WriteObjectReport(TableInfo table) {
			StringBuilder report = new StringBuilder();
			base.AppendReportHeader(report);

			report.Append(LazyStringTable.Bfw());
			report.Append(table.Description);
			report.Append(LazyStringTable.BfX());
			report.Append(LazyStringTable.aXN());

			string suffix = this.ReportWritten
				? LazyStringTable.BCw()
				: LazyStringTable.BCW();
			string folder = Path.GetDirectoryName(this.OutputFile) ?? FileHelper.a(false);
			string file = Path.Combine(folder,
				this.GetReportFileName(table)?.ToString() + suffix + LazyStringTable.aZQ());
            FileHelper.A(report.ToString(), file, false);
		}

		/// <summary>
		/// Appends the extensions heading, then a skip note for the first reason that applies:
		/// option off, a missing plugin, or plugins with different names. It returns false only for
		/// a null builder.
		/// </summary>
		private bool CompareExtensions(StringBuilder report) {
			if (report == null) {
				return false;
			}
			report.Append(
				LazyStringTable.Bfx() + Properties.Strings.DatabaseSpecificExtensions + LazyStringTable.BfY());
			if (!this.IsOptionEnabled(ScriptObjectOptions.DatabaseSpecificExtensions)) {
				report.Append(Properties.Strings.ExtensionComparisonSkippedByUser);
				return true;
			}
			if (this.SourceConnection.Plugin == null || this.TargetConnection == null || this.TargetConnection.Plugin == null) {
				report.Append(Properties.Strings.ExtensionComparisonSkippedNoPA);
				return true;
			}
			if (!this.SourceConnection.Plugin.GetName().Equals(
				    this.TargetConnection.Plugin.GetName())) {
				report.Append(Properties.Strings.ExtensionComparisonSkippedAliasNotMatching);
				return true;
			}
			return true;
		}

		private bool BuildReport(StringBuilder report, ComparisonBase progress) {
			// An empty user label falls back to Bfy(). Otherwise the label is wrapped between
			// BfZ() and Bfz(). The compare methods write these values into their cells.
			if (string.IsNullOrEmpty(this.SourceLabel2)) {
				SourceLabel = LazyStringTable.Bfy();
			} else {
				SourceLabel = LazyStringTable.BfZ() + this.SourceLabel2 + LazyStringTable.Bfz();
			}

			if (string.IsNullOrEmpty(this.TargetLabel2)) {
				TargetLabel = LazyStringTable.Bfy();
			} else {
				TargetLabel = LazyStringTable.BfZ() + this.TargetLabel2 + LazyStringTable.Bfz();
			}

			// Cancellation returns true, so SaveReport still writes whatever was built rather than
			// treating the stop as a failure.
			if (IsDirty) {
				Logger.A(
					LazyStringTable.BGA());

				return true;
			}
			base.AppendReportHeader(report);
			report.Append(LazyStringTable.Bfw());
			report.Append(LazyStringTable.BCz() +
			         string.Format(Properties.Strings.ComparingWith, this.TargetOwner, this.TargetSchema) +
			         LazyStringTable.BcA());
			report.Append(LazyStringTable.Bca() +
			         string.Format(Properties.Strings.ReportGeneratedOn,
				         DateTime.Now.ToString(LazyStringTable.zZ())) +
			         LazyStringTable.BcB());

			if (this.IsOptionEnabled(ScriptObjectOptions.Tables)) {
				Logger.A(
					LazyStringTable.BGa());
				// Only a table fetch failure aborts the pass. View and procedure fetch failures
				// let it continue.
				if (!this.LoadTables()) {
					return false;
				}

				Logger.A(
					LazyStringTable.BGB());
			} else {
				Logger.A(
					LazyStringTable.BGb());
			}

			if (IsDirty) {
				Logger.A(
					LazyStringTable.BGA());
				return true;
			}

			// Step 0 at 100 percent gives 5, or 2 and 52 in the two SchemaOnly passes.
			this.ReportProgress(0, 100, Properties.Strings.FinishedFetchingTables, progress);

			if (this.IsOptionEnabled(ScriptObjectOptions.Views)) {
				Logger.A(
					LazyStringTable.BGC());
				this.LoadViews();
				Logger.A(
					LazyStringTable.BGc());
			} else {
				Logger.A(
					LazyStringTable.BGD());
			}

			if (IsDirty) {
				Logger.A(
					LazyStringTable.BGd());
				return true;
			}

			this.ReportProgress(1, 100, Properties.Strings.FinishedFetchingViews, progress);

			if (this.IsOptionEnabled(ScriptObjectOptions.StoredProcedures)) {
				Logger.A(
					LazyStringTable.BGE());
				this.LoadProcedures();
				Logger.A(
					LazyStringTable.BGe());
			} else {
				Logger.A(
					LazyStringTable.BGF());
			}

			if (IsDirty) {
				Logger.A(
					LazyStringTable.BGd());
				return true;
			}

			this.ReportProgress(2, 100, Properties.Strings.FinishedFetchingProcs, progress);

			// Each section call sits left of the &&, so it always runs. A failed section only
			// turns result to false and never skips the sections after it.
			bool result = this.AppendSummary(report);
			if (!this.CompareTables(report, progress) && result) result = false;
			if (!this.CompareViews(report, progress) && result) result = false;
			if (!this.CompareProcedures(report, progress) && result) result = false;
			if (!this.CompareExtensions(report) && result) result = false;

			if (IsDirty) {
				Logger.A(
					LazyStringTable.BGd());
				return true;
			}

			// The details come after all summary tables because the Compare methods are what fill
			// Description and Prefix, which the Append*Details methods emit.
			report.Append(LazyStringTable.BGf() + Properties.Strings.DetailsForObjectsIsBelow + LazyStringTable.BcC());

			if (!this.AppendTableDetails(report) && result) result = false;
			if (!this.AppendViewDetails(report) && result) result = false;
			if (!this.AppendProcedureDetails(report) && result) result = false;

			if (IsDirty) {
				Logger.A(
					LazyStringTable.BGd());
				return true;
			}

			report.Append(LazyStringTable.BfX());
			report.Append(LazyStringTable.aXN());

			// The final step at 100 percent gives 100, or 50 and 100 in the two SchemaOnly passes.
			this.ReportProgress(5, 100,
				string.Format(Properties.Strings.FinishedComparing, this.TargetOwner, this.TargetSchema), progress);
			return result;
		}

		/// <summary>
		/// Writes six count rows, for tables, views and procedures on each side. A list that was
		/// never loaded, for example because its section is disabled, counts as 0.
		/// </summary>
		private bool AppendSummary(StringBuilder report) {
			Logger.A(
				LazyStringTable.BGG());

			report.Append(LazyStringTable.BGg());
			report.Append(LazyStringTable.BGH());
			report.Append(LazyStringTable.BGh());
			report.Append(LazyStringTable.BGI() + string.Format(Properties.Strings.NumTablesIn, this.TargetOwner) +
			         LazyStringTable.BGi() +
			         (this.SourceTables == null ? 0 : this.SourceTables.Count) +
			         LazyStringTable.BGJ());
			report.Append(LazyStringTable.BGI() + string.Format(Properties.Strings.NumTablesIn, this.TargetSchema) +
			         LazyStringTable.BGi() +
			         (this.TargetTables == null ? 0 : this.TargetTables.Count) +
			         LazyStringTable.BGJ());
			report.Append(LazyStringTable.BGI() + string.Format(Properties.Strings.NumViewsIn, this.TargetOwner) +
			         LazyStringTable.BGi() +
			         (this.SourceViews == null ? 0 : this.SourceViews.Count) +
			         LazyStringTable.BGJ());
			report.Append(LazyStringTable.BGI() + string.Format(Properties.Strings.NumViewsIn, this.TargetSchema) +
			         LazyStringTable.BGi() +
			         (this.TargetViews == null ? 0 : this.TargetViews.Count) +
			         LazyStringTable.BGJ());
			report.Append(LazyStringTable.BGI() + string.Format(Properties.Strings.NumProcsIn, this.TargetOwner) +
			         LazyStringTable.BGi() +
			         (this.SourceProcedures == null ? 0 : this.SourceProcedures.Count) +
			         LazyStringTable.BGJ());
			report.Append(LazyStringTable.BGI() + string.Format(Properties.Strings.NumProcsIn, this.TargetSchema) +
			         LazyStringTable.BGi() +
			         (this.TargetProcedures == null ? 0 : this.TargetProcedures.Count) +
			         LazyStringTable.BGJ());
			report.Append(LazyStringTable.aIT());
			return true;
		}

		/// <summary>
		/// With IncludeViews set, each procedure goes to its own file. Otherwise its Prefix is
		/// inlined, with no emptiness check, so a procedure cleared as identical adds only a
		/// separator.
		/// </summary>
		private bool AppendProcedureDetails(StringBuilder report) {
			if (report == null) {
				throw new ArgumentNullException(LazyStringTable.BGj());
			}

			if (SourceProcedures == null) {
				return true;
			}

			foreach (ProcedureInfo procedure in SourceProcedures) {
				if (this.IncludeViews) {
					this.WriteProcedureReport(procedure);
					continue;
				}
				report.Append(procedure.Prefix);
				this.AppendSeparator(report);
			}

			return true;
		}

		private bool CompareProcedures(StringBuilder report, ComparisonBase progress) {
			if (!this.IsOptionEnabled(ScriptObjectOptions.StoredProcedures)) {
				report.Append(Properties.Strings.StoredProcsSkippedByUser);
				return true;
			}

			// If either list is missing, no procedure table is appended at all, not even an empty
			// one.
			if (SourceProcedures == null || TargetProcedures == null) {
				return true;
			}

			ResultTable table = new ResultTable(4);
			table.SetHeader(Properties.Strings.StoredProcName, 0);
			table.SetHeader(Properties.Strings.Exists, 1);
			table.SetHeader(LazyStringTable.GetCachedString939(), 2);
			table.SetHeader(LazyStringTable.BGK(), 3);

			for (int index = 0; index < SourceProcedures.Count; index++) {
				if (this.IsDirty) return true;

				ProcedureInfo procedure = SourceProcedures[index];
				// Progress is based on position in the source list: the third of eight procedures
				// gives 3*100/8 = 37.
				int percent = (index + 1) * 100 / SourceProcedures.Count;
				this.ReportProgress(5, percent, Properties.Strings.FetchingInfoFor + procedure.TableName, progress);

				// Plugin-excluded procedures are skipped after progress is reported, and their row
				// gets no cells.
				if (this.SourceConnection.Plugin != null && this.SourceConnection.Plugin.IsExcluded(procedure.GetQualifiedName(LazyStringTable.E()))) {
					continue;
				}

				string link;
				string suffix = this.ReportWritten
					? LazyStringTable.BCw()
					: LazyStringTable.BCW();
				// With IncludeViews set, the link points at the per-object file, built from
				// GetReportFileName plus the pass suffix that WriteProcedureReport uses. Otherwise
				// it is built from BGk() and RW() without a suffix.
				if (this.IncludeViews) {
					link = LazyStringTable.Bcc() + this.GetReportFileName(procedure) + suffix + LazyStringTable.BcD()
					    + procedure.GetQualifiedName(LazyStringTable.E()) + LazyStringTable.Bcd();
				} else {
					link = LazyStringTable.BGk() + this.GetReportFileName(procedure) + LazyStringTable.RW()
					    + procedure.GetQualifiedName(LazyStringTable.E()) + LazyStringTable.Bcd();
				}
				table.SetCell(0, index + 1, link);

				bool found = false;
				// TargetProcedures was checked above: the source list being loaded does not
				// guarantee the target list is.
				foreach (ProcedureInfo targetProcedure in TargetProcedures) {
					if (this.IsDirty) return true;

					// When IncludeTriggers is set, procedures are matched by qualified name.
					// Otherwise only TableName is used, so the same name in different schemas
					// matches.
					string sourceName = this.IncludeTriggers ? procedure.GetQualifiedName(LazyStringTable.E()) : procedure.TableName;
					string targetName = this.IncludeTriggers ? targetProcedure.GetQualifiedName(LazyStringTable.E()) : targetProcedure.TableName;
					if (!sourceName.Equals(targetName, this.GetStringComparison())) {
						continue;
					}

					table.SetCell(1, index + 1, SourceLabel);
					// Prefix is reset to the header before CompareParameters, which appends its
					// table to it.
					procedure.Prefix = LazyStringTable.BGL() + this.GetReportFileName(procedure) + LazyStringTable.BGl()
					       + procedure.GetQualifiedName(LazyStringTable.E()) + LazyStringTable.aXi();
					bool identical = true;
					// Result 0 marks a difference, 1 a match, and anything else shows ReportTitle.
					switch (this.CompareParameters(procedure, targetProcedure, progress)) {
						case 0:
							table.SetCell(2, index + 1, TargetLabel);
							identical = false;
							break;
						case 1:
							table.SetCell(2, index + 1, SourceLabel);
							break;
						default:
							table.SetCell(2, index + 1, ReportTitle);
							break;
					}

					// The script cell shows ReportFooter when the ProcedureScript option is off or
					// either side has no plugin, because the scripts come from the plugins.
					if (!this.IsOptionEnabled(ScriptObjectOptions.StoredProcedures, ScriptObjectOptions.ProcedureScript) || this.SourceConnection.Plugin == null ||
					    this.TargetConnection.Plugin == null) {
						table.SetCell(3, index + 1, ReportFooter);
					} else {
						string sourceScript = procedure.BuildCondition(this.SourceDatabase, SourceConnection.Plugin);
						string targetScript = targetProcedure.BuildCondition(this.TargetDatabase, TargetConnection.Plugin);
						if (sourceScript.Equals(targetScript, this.GetStringComparison())) {
							table.SetCell(3, index + 1, SourceLabel);
						} else {
							table.SetCell(3, index + 1, TargetLabel);
							identical = false;
							if (this.IsOptionEnabled(ScriptObjectOptions.StoredProcedures, ScriptObjectOptions.ShowDdlIfDoesntMatch)) {
								// Prefix is reassigned here, not appended, so with this option the
								// procedure's details become the two scripts side by side.
								procedure.Prefix = LazyStringTable.BGM() + this.TargetOwner + LazyStringTable.BGm() +
								       base.ConvertToHtml(sourceScript) + LazyStringTable.BGN()
								       + this.TargetSchema + LazyStringTable.BGm() + base.ConvertToHtml(targetScript) +
								       LazyStringTable.BGn();
							}
						}
					}

					// With IncludeProcedures set, an identical procedure gets a blank row and an
					// empty Prefix. WriteProcedureReport then skips it.
					if (identical && this.IncludeProcedures) {
						table.SetCell(0, index + 1, LazyStringTable.E());
						table.SetCell(1, index + 1, LazyStringTable.E());
						table.SetCell(2, index + 1, LazyStringTable.E());
						table.SetCell(3, index + 1, LazyStringTable.E());
						procedure.Prefix = LazyStringTable.E();
					}

					found = true;
					// Only the first matching target procedure is compared.
					break;
				}

				if (found) {
					continue;
				}
				// For a procedure missing from the target, Prefix states which schema lacks it.
				table.SetCell(1, index + 1, TargetLabel);
				table.SetCell(2, index + 1, ReportTitle);
				table.SetCell(3, index + 1, ReportTitle);
				procedure.Prefix = LazyStringTable.BGL() + this.GetReportFileName(procedure) + LazyStringTable.BGl()
				       + procedure.GetQualifiedName(LazyStringTable.E()) + LazyStringTable.BGO()
				       + string.Format(Properties.Strings.ProcDoesNotExist, TargetSchema) + LazyStringTable.BcC();
			}

			report.Append(LazyStringTable.Bcb());
			this.AppendHtmlTable(report, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.BGo());
			report.Append(LazyStringTable.BcC());
			this.AppendSeparator(report);
			return true;
		}

		/// <summary>
		/// Tables go to per-object files when IncludeViews is set. Otherwise descriptions are
		/// inlined, skipping empty ones when IncludeProcedures marks identical tables.
		/// </summary>
		private bool AppendTableDetails(StringBuilder report) {
			if (this.SourceTables == null) {
				return true;
			}

			foreach (TableInfo table in SourceTables) {
				if (this.IncludeViews) {
					this.WriteObjectReport(table);
					continue;
				}
				if (this.IncludeProcedures && string.IsNullOrEmpty(table.Description)) {
					continue;
				}

				report.Append(table.Description);
				this.AppendSeparator(report);
			}

			return true;
		}

		private bool CompareTables(StringBuilder report, ComparisonBase progress) {
			ResultTable table = new ResultTable(5);
			table.SetHeader(LazyStringTable.BGP(), 0);
			table.SetHeader(Properties.Strings.Exists, 1);
			table.SetHeader(LazyStringTable.BGp(), 2);
			table.SetHeader(LazyStringTable.GetString733(), 3);
			table.SetHeader(
				LazyStringTable.NJ(), 4);

			// With a null SourceTables the loop does not run, but the empty table is still
			// appended below.
			for (int index = 0; this.SourceTables != null && index < SourceTables.Count; index++) {
				if (this.IsDirty) {
					Logger.A(
						LazyStringTable.BGd());
					return true;
				}
				TableInfo sourceTable = SourceTables[index];
				// Only entries whose ObjectKind equals aF() are compared, the same type value
				// LoadTables asks for.
				if (!sourceTable.ObjectKind.Equals(LazyStringTable.aF())) {
					continue;
				}

				this.SourceDatabase.ResolveTable(sourceTable, SourceConnection.Plugin);

				// A table whose columns cannot be resolved is skipped before progress is reported,
				// so the next reported percentage jumps ahead.
				if (sourceTable.Columns == null) {
					Logger.A(LazyStringTable.BfU() + sourceTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.BGQ());
					continue;
				}

				// Progress counts list positions, including skipped entries: 10 of 40 tables gives
				// 25 percent of the step.
				int percent = (index + 1) * 100 / SourceTables.Count;
				this.ReportProgress(3, percent, Properties.Strings.FetchingInfoFor + sourceTable.QuoteQualifiedName(LazyStringTable.E()), progress);

				string link;
				string suffix = this.ReportWritten
					? LazyStringTable.BCw()
					: LazyStringTable.BCW();
				if (this.IncludeViews) {
					link = LazyStringTable.Bcc() + this.GetReportFileName(sourceTable) + suffix + LazyStringTable.BcD()
					    + sourceTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.Bcd();
				} else {
					link = LazyStringTable.BGk() + this.GetReportFileName(sourceTable) + LazyStringTable.RW()
					    + sourceTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.Bcd();
				}
				table.SetCell(0, index + 1, link);

				bool found = false;
				Logger.A(
					LazyStringTable.BGq());
				Logger.A(LazyStringTable.BGR()
				     + sourceTable.QuoteQualifiedName(LazyStringTable.E()));
				foreach (TableInfo targetTable in TargetTables) {
					if (this.IsDirty) return true;

					string sourceName = this.IncludeTriggers ? sourceTable.QuoteQualifiedName(LazyStringTable.E()) : sourceTable.TableName;
					string targetName = this.IncludeTriggers ? targetTable.QuoteQualifiedName(LazyStringTable.E()) : targetTable.TableName;
					// Unlike views and procedures, this match picks case sensitivity from
					// CaseSensitive directly.
					if (!sourceName.Equals(targetName,
						    this.CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase)) {
						continue;
					}

					table.SetCell(1, index + 1, SourceLabel);
					string header = LazyStringTable.BGL() + this.GetReportFileName(sourceTable) + LazyStringTable.BGr()
					            + sourceTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.aXi();
					// The header goes into Description before the three comparisons, because each
					// of them appends its own table to it.
					sourceTable.Description = header;
					bool identical = true;
					switch (this.CompareTableColumns(sourceTable, targetTable, progress)) {
						case 0:
							table.SetCell(2, index + 1, TargetLabel);
							identical = false;
							break;
						case 1:
							table.SetCell(2, index + 1, SourceLabel);
							break;
						default:
							table.SetCell(2, index + 1, ReportTitle);
							break;
					}

					switch (this.CompareIndexes(sourceTable, targetTable, progress)) {
						case 0:
							table.SetCell(3, index + 1, TargetLabel);
							identical = false;
							break;
						case 1:
							table.SetCell(3, index + 1, SourceLabel);
							break;
						default:
							table.SetCell(3, index + 1, ReportTitle);
							break;
					}

					switch (this.CompareTriggers(sourceTable, targetTable, progress)) {
						case 0:
							table.SetCell(4, index + 1, TargetLabel);
							identical = false;
							break;
						case 1:
							table.SetCell(4, index + 1, SourceLabel);
							break;
						default:
							table.SetCell(4, index + 1, ReportTitle);
							break;
					}

					found = true;
					// With IncludeProcedures set, an identical table gets a blank row and an empty
					// Description, which AppendTableDetails then skips when inlining.
					if (identical && this.IncludeProcedures) {
						table.SetCell(0, index + 1, LazyStringTable.E());
						table.SetCell(1, index + 1, LazyStringTable.E());
						table.SetCell(2, index + 1, LazyStringTable.E());
						table.SetCell(3, index + 1, LazyStringTable.E());
						table.SetCell(4, index + 1, LazyStringTable.E());
						sourceTable.Description = LazyStringTable.E();
					}

					break;
				}

				if (found) {
					continue;
				}
				table.SetCell(1, index + 1, TargetLabel);
				table.SetCell(2, index + 1, ReportTitle);
				table.SetCell(3, index + 1, ReportTitle);
				table.SetCell(4, index + 1, ReportTitle);
				// For a table missing from the target, Description states which schema lacks it
				// and offers the BuildCreateTableScript output as a suggested script.
				string missing = LazyStringTable.BGL() + this.GetReportFileName(sourceTable) + LazyStringTable.BGr()
				            + sourceTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.BGO()
				            + string.Format(Properties.Strings.TableDoesNotExist, TargetSchema)
				            + LazyStringTable.BGS() + Properties.Strings.SuggestedCTS +
				            LazyStringTable.BGs() + base.ConvertToHtml(sourceTable.BuildCreateTableScript(SourceDatabase, SourceConnection.Plugin, true)) + LazyStringTable.BGT();
				sourceTable.Description = missing;
			}

			report.Append(LazyStringTable.Bcb());
			this.AppendHtmlTable(report, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.BGt());
			report.Append(LazyStringTable.Bcb());
			this.AppendSeparator(report);
			return true;
		}

		private void AppendSeparator(StringBuilder report) {
			// Every section and inlined object ends with this same separator.
			report.Append(LazyStringTable.BGU());
		}

		/// <summary>
		/// Mirrors AppendTableDetails for views: per-object files when IncludeViews is set,
		/// otherwise inlined descriptions, skipping empty ones when IncludeProcedures is set.
		/// </summary>
		private bool AppendViewDetails(StringBuilder report) {
			if (this.SourceViews == null) {
				return true;
			}

			foreach (TableInfo view in SourceViews) {
				if (this.IncludeViews) {
					this.WriteObjectReport(view);
					continue;
				}
				if (this.IncludeProcedures && string.IsNullOrEmpty(view.Description)) {
					continue;
				}

				report.Append(view.Description);
				this.AppendSeparator(report);
			}

			return true;
		}

		private bool CompareViews(StringBuilder report, ComparisonBase progress) {

			// If either view list is missing, no view table is appended.
			if (SourceViews == null || TargetViews == null) return true;

			ResultTable table = new ResultTable(4);
			table.SetHeader(LazyStringTable.BGu(), 0);
			table.SetHeader(Properties.Strings.Exists, 1);
			table.SetHeader(LazyStringTable.BGp(), 2);
			table.SetHeader(LazyStringTable.BGK(), 3);

			for (int index = 0; index < this.SourceViews.Count; index++) {
				if (this.IsDirty) return true;

				TableInfo view = SourceViews[index];
				// A null entry is logged with its position, and its row is left without cells.
				if (view == null) {
					Logger.A(Logger.LogLevel.Error2,
						LazyStringTable.BGV() + index);
					continue;
				}

				Logger.A(
					LazyStringTable.BGq());
				Logger.A(
					LazyStringTable.BGv() + view.QuoteQualifiedName(LazyStringTable.E()));
				// The view is resolved before progress and the exclusion check, so excluded views
				// are still resolved.
				this.SourceDatabase.ResolveTable(view, SourceConnection.Plugin);

				int percent = (index + 1) * 100 / SourceViews.Count;
				this.ReportProgress(4, percent, Properties.Strings.FetchingInfoFor + view.QuoteQualifiedName(LazyStringTable.E()), progress);

				if (SourceConnection.Plugin != null && SourceConnection.Plugin.IsExcluded(view.QuoteQualifiedName(LazyStringTable.E()))) {
					continue;
				}

				string link;
				string suffix = this.ReportWritten
					? LazyStringTable.BCw()
					: LazyStringTable.BCW();
				if (this.IncludeViews) {
					link = LazyStringTable.Bcc() + this.GetReportFileName(view) + suffix + LazyStringTable.BcD()
					    + view.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.Bcd();
				} else {
					link = LazyStringTable.BGk() + this.GetReportFileName(view) + LazyStringTable.RW()
					    + view.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.Bcd();
				}
				table.SetCell(0, index + 1, link);

				bool found = false;
				foreach (TableInfo targetView in TargetViews) {
					if (this.IsDirty) return true;

					string sourceName = this.IncludeTriggers ? view.QuoteQualifiedName(LazyStringTable.E()) : view.TableName;
					string targetName = this.IncludeTriggers ? targetView.QuoteQualifiedName(LazyStringTable.E()) : targetView.TableName;
					if (!sourceName.Equals(targetName, this.GetStringComparison())) {
						continue;
					}

					table.SetCell(1, index + 1, SourceLabel);
					// The header is set before CompareViewColumns, which appends its column table
					// to Description.
					string header = LazyStringTable.BGL() + this.GetReportFileName(view) + LazyStringTable.BGW()
					            + view.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.aXi();
					view.Description = header;

					bool identical = true;
					switch (this.CompareViewColumns(view, targetView, progress)) {
						case 0:
							table.SetCell(2, index + 1, TargetLabel);
							identical = false;
							break;
						case 1:
							table.SetCell(2, index + 1, SourceLabel);
							break;
						default:
							table.SetCell(2, index + 1, ReportTitle);
							break;
					}

					// The DDL cell shows ReportFooter when the CompareDdlScript option is off or
					// either side lacks a plugin, because RenderAlterTemplate needs one.
					if (!this.IsOptionEnabled(ScriptObjectOptions.Views, ScriptObjectOptions.CompareDdlScript) ||
					    this.SourceConnection.Plugin == null ||
					    this.TargetConnection.Plugin == null) {
						table.SetCell(3, index + 1, ReportFooter);
					} else {
						string sourceScript = view.RenderAlterTemplate(SourceDatabase, SourceConnection.Plugin);
						string targetScript = targetView.RenderAlterTemplate(TargetDatabase, TargetConnection.Plugin);
						if (sourceScript.Equals(targetScript, this.GetStringComparison())) {
							table.SetCell(3, index + 1, SourceLabel);
						} else {
							table.SetCell(3, index + 1, TargetLabel);
							identical = false;
							if (this.IsOptionEnabled(ScriptObjectOptions.Views, ScriptObjectOptions.ShowDdlIfDoesntMatch)) {
								string ddl = LazyStringTable.BGw() + this.TargetOwner + LazyStringTable.BGm() +
								            base.ConvertToHtml(sourceScript) + LazyStringTable.BGw() +
								            this.TargetSchema + LazyStringTable.BGm() + base.ConvertToHtml(targetScript) +
								            LazyStringTable.BGn();
								// Description is replaced by the two scripts, so with this option
								// the header and column table are no longer in the view's details.
								view.Description = ddl;
							}
						}
					}

					// With IncludeProcedures set, an identical view gets a blank row and an empty
					// Description.
					if (identical && this.IncludeProcedures) {
						table.SetCell(0, index + 1, LazyStringTable.E());
						table.SetCell(1, index + 1, LazyStringTable.E());
						table.SetCell(2, index + 1, LazyStringTable.E());
						table.SetCell(3, index + 1, LazyStringTable.E());
						view.Description = LazyStringTable.E();
					}

					found = true;
					break;
				}

				if (found) {
					continue;
				}

				table.SetCell(1, index + 1, TargetLabel);
				table.SetCell(2, index + 1, ReportTitle);
				table.SetCell(3, index + 1, ReportTitle);
				// The suggestion stays PJ() unless a source plugin renders a non-empty script for
				// the view.
				string suggestion = LazyStringTable.PJ();
				string missing;
				if (SourceConnection.Plugin != null) {
					string createScript = view.RenderAlterTemplate(SourceDatabase, SourceConnection.Plugin);
					if (!string.IsNullOrEmpty(createScript)) {
						suggestion = LazyStringTable.BGX() + Properties.Strings.SuggestedCVS +
						     LazyStringTable.BGx() + base.ConvertToHtml(createScript);
					}
				}

				missing = LazyStringTable.BGL() + this.GetReportFileName(view) + LazyStringTable.BGW()
				     + view.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.BGO()
				     + string.Format(Properties.Strings.ViewDoesNotExist, this.TargetSchema) + suggestion;
				// For a view missing from the target, Description states which schema lacks it,
				// followed by the suggestion.
				view.Description = missing;
			}

			report.Append(LazyStringTable.Bcb());
			// As in the other sections, the table is surrounded by the markup strings and closed
			// with the shared separator.
			this.AppendHtmlTable(report, table, LazyStringTable.BcE(),
				LazyStringTable.BfM(), LazyStringTable.BGY());
			report.Append(LazyStringTable.Bcb());
			this.AppendSeparator(report);
			return true;
		}
	}
