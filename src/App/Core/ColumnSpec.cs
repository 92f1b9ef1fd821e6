/*
 * Describes one template column: the data type names it matches and where its value comes from,
 * which ScriptBuilder.BuildColumnValues uses to fill one placeholder.
 */
using System;
using Resources2;

namespace App.Core;

public class ColumnSpec
{
	public string ColumnNames;

	public int SortOrder;

	public string ParameterNumber;

	public ValueSource Source;

	/// <summary>
	/// Splits on '|', so "a|b" gives [a, b]; a null ColumnNames gives a single GetString8 entry.
	/// </summary>
	public string[] SplitColumnNames()
	{
		if (ColumnNames == null)
		{
			var result = new[]
			{
				LazyStringTable.GetString8()
			};
			return result;
		}
		return ColumnNames.Split('|');
	}

	/// <summary>
	/// Matches case-insensitively against six table strings; any other value falls back to Remark,
	/// and a null value throws.
	/// </summary>
	public void ParseSource(string value)
	{
		if (value.Equals(LazyStringTable.LoadString2332(), StringComparison.OrdinalIgnoreCase))
		{
			Source = ValueSource.Name;
		}
		else if (value.Equals(LazyStringTable.LoadString2333(), StringComparison.OrdinalIgnoreCase))
		{
			Source = ValueSource.Title;
		}
		else if (value.Equals(LazyStringTable.LoadString2334(), StringComparison.OrdinalIgnoreCase))
		{
			Source = ValueSource.Version;
		}
		else if (value.Equals(LazyStringTable.LoadString2335(), StringComparison.OrdinalIgnoreCase))
		{
			Source = ValueSource.Subject;
		}
		else if (value.Equals(LazyStringTable.LoadString2336(), StringComparison.OrdinalIgnoreCase))
		{
			Source = ValueSource.Parameter;
		}
		else if (value.Equals(LazyStringTable.LoadString2337(), StringComparison.OrdinalIgnoreCase))
		{
			Source = ValueSource.Owner;
		}
		else
		{
			Source = ValueSource.Remark;
		}
	}
}
