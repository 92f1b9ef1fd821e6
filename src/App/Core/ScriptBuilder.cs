/*
 * Turns query results and a text template into script text. TryFormatRow runs one statement and
 * joins one column's cells over all rows in the layout ListStyle picks, using MergeLines for
 * styles 1 and 2; GenerateScript splits a formatted batch into statements and concatenates each
 * one's output. BuildColumnValues fills the template's placeholders in order, one per ColumnSpec,
 * with literals wrapped by the matching data type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using App.Connections;
using App.History;
using Controls;
using Dialogs;
using Resources2;
using WinSQL.Logic;

namespace App.Core;

public class ScriptBuilder
{
	public List<ColumnSpec> Columns;

	public string Template { get; set; }

	public int ListStyle { get; set; }

	public int Position { get; set; }

	public bool TrimValue { get; set; }

	/// <summary>
	/// With TrimValue set, the trimmed template goes through FileHelper.SubstituteCipher and is
	/// then reversed; otherwise it is returned unchanged.
	/// </summary>
	private string GetPreparedTemplate()
	{
		if (!TrimValue)
		{
			return Template;
		}
		var text = FileHelper.SubstituteCipher(Template.Trim());
		return FileHelper.ReverseString(text);
	}

	/// <summary>
	/// Returns the cells of the first result row, or null when the execution status is not
	/// acceptable or no rows come back.
	/// </summary>
	public string[] QueryFirstColumn(Database3 database, string sql)
	{
		IResultSet resultSet = new ResultTable();
		var columns = new List<DBColumn>();
		resultSet.SetQueryBundle(new QueryBundle(sql, null));
		ColumnStatusBase status = database.ExecuteAndFill(resultSet.GetQueryBundle(), resultSet, columns, -1);
		if (!status.IsAcceptable(true))
		{
			return null;
		}
		if (resultSet.RowCount() == 0)
		{
			return null;
		}
		return resultSet.GetRow(0);
	}

	public bool TryFormatRow(Database3 database, string sql, out string result, int columnNumber)
	{
		var stringBuilder = new StringBuilder();
		IResultSet resultSet = new ResultTable();
		var columns = new List<DBColumn>();
		resultSet.SetQueryBundle(new QueryBundle(sql, null));
		ColumnStatusBase status = database.ExecuteAndFill(resultSet.GetQueryBundle(), resultSet, columns, -1);
		if (!status.IsAcceptable(true))
		{
			// An invalid status yields its display name, which is also logged with the SQL; any
			// other unacceptable status yields GetString8.
			result = ((!status.IsInvalid()) ? LazyStringTable.GetString8() : status.GetDisplayName());
			if (status.IsInvalid())
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, checked(LazyStringTable.LoadString2324() + sql + LazyStringTable.LoadString2325() + status.GetDisplayName()));
			}
			return false;
		}
		// columnNumber is 1-based: 1 reads column index 0.
		columnNumber--;
		if (columnNumber >= columns.Count)
		{
			result = LazyStringTable.LoadString2326();
			return false;
		}
		int num = resultSet.RowCount();
		int num2 = checked(num - 1);
		for (int i = 0; i <= num2; i = checked(i + 1))
		{
			// ListStyle 3 concatenates cells with no separator, so rows a, b, c give abc; other
			// styles put a NewLine between them.
			if (i > 0 && ListStyle != 3)
			{
				stringBuilder.Append(Logger.NewLine);
			}
			stringBuilder.Append(resultSet.GetCell(columnNumber, i, false));
		}
		if (ListStyle == 1)
		{
			result = MergeLines(stringBuilder.ToString(), joinWithoutBreaks: false);
		}
		else if (ListStyle == 2)
		{
			result = MergeLines(stringBuilder.ToString(), joinWithoutBreaks: true);
		}
		else
		{
			result = stringBuilder.ToString();
		}
		return true;
	}

	/// <summary>
	/// Walks lines last to first, prepending each; a line starting with the GetString1576 marker
	/// loses that marker, which is appended to the nearest non-blank line above, and blank lines in
	/// between are dropped.
	/// </summary>
	private string MergeLines(string value, bool joinWithoutBreaks)
	{
		var text = LazyStringTable.GetString8();
		var flag = false;
		var list = FileHelper.SplitLines(value);
		checked
		{
			for (var i = list.Count - 1;
			     i >= 0;
			     i--)
			{
				var text2 = list[i];
				if (flag)
				{
					if (text2.Trim().Length == 0)
					{
						continue;
					}
					text2 += LazyStringTable.GetString1576();
					flag = false;
				}
				if (text2.Length > 0 && text2.Trim().StartsWith(LazyStringTable.GetString1576()))
				{
					flag = true;
					text2 = FileHelper.ReplaceFirst(text2, LazyStringTable.GetString1576(), LazyStringTable.GetString22());
				}
				if (joinWithoutBreaks)
				{
					text = text2 + text;
				}
				else
				{
					text = text2 + Logger.NewLine + text;
				}
			}
			text = text.Replace(LazyStringTable.LoadString2327(),LazyStringTable.GetString19());
			text = text.Replace(LazyStringTable.LoadString2328(),LazyStringTable.LoadString2329());
			return text;
		}
	}

	/// <summary>
	/// Returns the prepared template alone when Columns is null; if any column matches no data
	/// type, a message is shown and GetString8 is returned instead.
	/// </summary>
	public string BuildColumnValues(IndexDefinition index, string[] parameters, List<DBDataType> dataTypes)
	{
		checked
		{
			var script = GetPreparedTemplate();
			if (Columns == null)
			{
				return script;
			}
			using var enumerator = Columns.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var column = enumerator.Current;
				DBDataType dataType = null;
				foreach (var candidate in dataTypes)
				{
					var array = column.SplitColumnNames();
					if (dataType != null) break;
					foreach (var text in array)
					{
						if (candidate.TypeName.Equals(text, StringComparison.OrdinalIgnoreCase))
						{
							dataType = candidate;
							break;
						}
					}
				}
				if (dataType == null)
				{
					Logger.ShowMessageOnMain(LazyStringTable.LoadString2330() + column.ColumnNames + LazyStringTable.LoadString2331());
					return LazyStringTable.GetString8();
				}
				// Source's numeric value indexes the BuildRow array; Parameter instead takes a
				// 1-based ParameterNumber, so "2" reads parameters[1].
				var value = index.BuildRow()[(int)column.Source];
				if (column.Source == ValueSource.Parameter)
				{
					var parameterNumber = int.Parse(column.ParameterNumber);
					value = parameters[parameterNumber - 1];
				}
				var literal = dataType.LiteralPrefix + value + dataType.LiteralSuffix;
				script = FileHelper.ReplaceFirst(script, LazyStringTable.GetString1557(), literal);
			}
			return script;
		}
	}

	public string GenerateScript(Database3 database, string sql, int columnNumber = 1)
	{
		sql = SqlFormatter.Instance().Format(null, database, sql, null, null);
		var batch = new BatchExecutor();
		var num = batch.FindMatches(sql, AppSettings.GetInstance().GetConnectionProfile());
		var stringBuilder = new StringBuilder();
		var num2 = checked(num - 1);
		for (var i = 0; i <= num2; i = checked(i + 1))
		{
			var segment = batch.GetSegment(i);
			TryFormatRow(database, segment, out var formatted, columnNumber);
			// Each statement's result is appended even when TryFormatRow fails, so its error text
			// appears in place.
			stringBuilder.Append(formatted).Append(Logger.NewLine);
		}
		return stringBuilder.ToString();
	}
}
