using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Connections;
using App.DataBagWizard;
using Dialogs;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// A data diff: the two connections (from DiffSessionBase), the table pairs to compare with
	/// their key and compared fields, and the report options. RunComparison reads each pair's rows
	/// ordered by key and writes the rows found on one side only and the rows that differ into an
	/// HTML report.
	/// </summary>
	internal class ComparisonOptions : DiffSessionBase
	{
		/// <summary>Compare the rows of both databases (both directions).</summary>
		internal bool vP = true;

		/// <summary>Split the report into one file a table.</summary>
		internal bool vr;

		/// <summary>Style sheet URL of the report.</summary>
		internal string vR;

		/// <summary>Report output file.</summary>
		internal string vv;

		/// <summary>Template file the settings were read from.</summary>
		internal string apr;

		/// <summary>The table pairs to compare.</summary>
		internal List<FilterSet> apR = new List<FilterSet>();

		internal bool RunComparison(ComparisonBase progress)
		{
			OutputFile = vv;
			if (!PrepareOutputFolder() || !ConnectBoth())
			{
				return false;
			}
			try
			{
				IsDirty = false;
				StringBuilder report = new StringBuilder();
				AppendReportHeader(report);
				int done = 0;
				foreach (FilterSet set in apR)
				{
					if (IsDirty || (progress != null && progress(set.Title, done * 100 / Math.Max(1, apR.Count))))
					{
						break;
					}
					StringBuilder tableReport = vr ? new StringBuilder() : report;
					if (vr)
					{
						AppendReportHeader(tableReport);
					}
					if (!CompareTable(set, tableReport))
					{
						return false;
					}
					if (vr)
					{
						AppendReportFooter(tableReport);
						string file = Path.Combine(Path.GetDirectoryName(vv) ?? string.Empty,
							Path.GetFileNameWithoutExtension(vv) + "_" + done + Path.GetExtension(vv));
						File.WriteAllText(file, tableReport.ToString());
						report.Append("<p><a href=\"").Append(Path.GetFileName(file)).Append("\">").Append(set.Title).Append("</a></p>");
					}
					done++;
				}
				AppendReportFooter(report);
				File.WriteAllText(vv, report.ToString());
				progress?.Invoke(string.Empty, 100);
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			finally
			{
				CloseConnections();
			}
		}

		/// <summary>
		/// Compares one table pair. Rows are matched on the key fields; a pair without key fields
		/// is matched on every compared field, so it can only show rows found on one side.
		/// </summary>
		private bool CompareTable(FilterSet set, StringBuilder report)
		{
			List<string> fields = new List<string>();
			List<int> keys = new List<int>();
			foreach (FilterCriterion criterion in set.Criteria)
			{
				if (!criterion.IsActive && !criterion.IsNegated)
				{
					continue;
				}
				if (criterion.IsNegated)
				{
					keys.Add(fields.Count);
				}
				fields.Add(criterion.Value);
			}
			if (fields.Count == 0)
			{
				return true;
			}
			if (keys.Count == 0)
			{
				for (int index = 0; index < fields.Count; index++)
				{
					keys.Add(index);
				}
			}
			ResultTable left = ReadRows(SourceDatabase, set.Title, fields, keys);
			ResultTable right = ReadRows(TargetDatabase, string.IsNullOrEmpty(set.Description) ? set.Title : set.Description, fields, keys);
			if (left == null || right == null)
			{
				return false;
			}
			Dictionary<string, int> rightRows = IndexRows(right, keys, fields.Count);
			Dictionary<string, int> leftRows = IndexRows(left, keys, fields.Count);
			ResultTable onlyLeft = NewResult(fields);
			ResultTable onlyRight = NewResult(fields);
			ResultTable changed = NewResult(fields);
			foreach (KeyValuePair<string, int> row in leftRows)
			{
				if (!rightRows.TryGetValue(row.Key, out int rightRow))
				{
					CopyRow(left, row.Value, onlyLeft, fields.Count);
					continue;
				}
				for (int column = 0; column < fields.Count; column++)
				{
					if (!string.Equals(left.GetCell(column, row.Value), right.GetCell(column, rightRow), GetStringComparison()))
					{
						CopyRow(left, row.Value, changed, fields.Count);
						CopyRow(right, rightRow, changed, fields.Count);
						break;
					}
				}
			}
			if (vP)
			{
				foreach (KeyValuePair<string, int> row in rightRows)
				{
					if (!leftRows.ContainsKey(row.Key))
					{
						CopyRow(right, row.Value, onlyRight, fields.Count);
					}
				}
			}
			string sourceName = SourceConnection.Dsn;
			string targetName = TargetConnection.Dsn;
			AppendHtmlTable(report, onlyLeft, sourceName, set.Title, targetName);
			if (vP)
			{
				AppendHtmlTable(report, onlyRight, targetName, set.Title, sourceName);
			}
			AppendHtmlTable(report, changed, sourceName + " / " + targetName, set.Title, null);
			return true;
		}

		private ResultTable ReadRows(Database3 database, string table, List<string> fields, List<int> keys)
		{
			StringBuilder sql = new StringBuilder("SELECT ");
			sql.Append(string.Join(", ", fields)).Append(" FROM ").Append(table).Append(" ORDER BY ");
			for (int index = 0; index < keys.Count; index++)
			{
				sql.Append(index == 0 ? string.Empty : ", ").Append(fields[keys[index]]);
			}
			ResultTable rows = new ResultTable();
			rows.SetQueryBundle(new QueryBundle(sql.ToString(), null));
			ColumnStatusBase status = database.ExecuteAndFill(rows.GetQueryBundle(), rows, new List<DBColumn>(), -1);
			if (!status.IsAcceptable(true))
			{
				ErrorMessage = table + ": " + status.GetDisplayName();
				return null;
			}
			return rows;
		}

		private static Dictionary<string, int> IndexRows(ResultTable rows, List<int> keys, int columns)
		{
			Dictionary<string, int> index = new Dictionary<string, int>();
			for (int row = 0; row < rows.RowCount(); row++)
			{
				StringBuilder key = new StringBuilder();
				foreach (int column in keys)
				{
					key.Append(rows.GetCell(column, row)).Append('\u0001');
				}
				// A repeated key keeps its first row.
				if (!index.ContainsKey(key.ToString()))
				{
					index.Add(key.ToString(), row);
				}
			}
			return index;
		}

		/// <summary>
		/// An empty result with the field names as headers and a blank first row, which
		/// AppendHtmlTable skips.
		/// </summary>
		private static ResultTable NewResult(List<string> fields)
		{
			ResultTable table = new ResultTable(fields.Count);
			for (ushort column = 0; column < fields.Count; column++)
			{
				table.SetHeader(fields[column], column);
				table.SetCell(column, 0, string.Empty);
			}
			return table;
		}

		/// <summary>
		/// Appends a copy of the row.
		/// </summary>
		private static void CopyRow(ResultTable from, int row, ResultTable to, int columns)
		{
			int target = to.RowCount();
			for (int column = 0; column < columns; column++)
			{
				to.SetCell(column, target, from.GetCell(column, row));
			}
		}
	}
}
