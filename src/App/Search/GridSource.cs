/*
 * Presents a table stored by TabularData through the grid interface, with an in-memory map of
 * override values layered over it. Select loads a saved table from disk, Skip creates an empty one
 * with a given column count, and Accepts saves it back. Slice reads a cell and prefers an override
 * set by Insert2 over the stored value, while Insert writes straight into TabularData. Toggle
 * rebuilds the whole table through a GridBuffer copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App;
using App.Dialogs;
using Localization;
using WinSQL.Logic;

namespace App.Search
{
	public class GridSource : GridBase, IQueryBuilder
	{
		List<string> columnHeaders;
		TabularData tabularData;
		Dictionary<string, string> overrides;

		public bool IsInitialized { get; private set; }

		public GridSource()
		{
			IsInitialized = false;
		}

		public GridSource(int theColCount)
		{
			// Skip does nothing once IsInitialized is set, so a later Skip call does not rebuild
			// the storage.
			Skip(theColCount);
		}

		public void Build()
		{
			if (tabularData != null)
			{
				tabularData.Cleanup();
			}
		}

		public string Select(string fileName, List<DBColumn> ColumnDescriptionList)
		{
			tabularData = new TabularData();
			columnHeaders = new List<string>();
			Id = new QueryBundle();
			// The returned error text is passed back to the caller on failure.
			string tError = tabularData.DeserializeFromDisk(fileName, columnHeaders, Id);
			if (tError != null)
			{
				return tError;
			}
			Ic = tabularData.GetColCount();
			ID = ColumnDescriptionList;
			return null;
		}

		public void Clear()
		{
			if (tabularData != null)
			{
				tabularData.FlushDataBuffers();
			}
		}

		public string Format(int colNum)
		{
			if (colNum >= Ic)
			{
				throw new DataException(StringTable.CachedString1286() + Ic +
				             StringTable.CachedString1287() + colNum);
			}
			// A missing header list, or an index past its end, yields the GetString43 text instead
			// of throwing.
			if ((columnHeaders == null) || (columnHeaders.Count <= colNum))
			{
				return StringTable.GetString43();
			}
			return columnHeaders[colNum];
		}

		public int CountColumns()
		{
			return Ic;
		}

		public override int GetDepth()
		{
			if (tabularData == null)
			{
				throw new DataException(StringTable.CachedString1288());
			}
			return tabularData.GetRowCount();
		}

		public override string Slice(int col, int row, bool trimmed = false)
		{
			if (tabularData == null)
			{
				throw new DataException(StringTable.CachedString1288());
			}
			string theDataItem;
			// Overrides are looked up by the CellKey string, so a cell set through Insert2 masks
			// its stored value until Toggle clears the map.
			if ((overrides != null) && overrides.ContainsKey(CellKey(col, row)))
			{
				theDataItem = overrides[CellKey(col, row)];
			}
			else
			{
				theDataItem = tabularData.GetData(col, row);
				// With trimmed set, a stored value that ordinally equals the GetString248 text is
				// replaced by the GetString43 text; override values are returned unchanged.
				if ((trimmed && !string.IsNullOrEmpty(theDataItem)) &&
				    theDataItem.Equals(StringTable.GetString248(), StringComparison.Ordinal))
				{
					return StringTable.GetString43();
				}
			}
			return theDataItem;
		}

		public void SetWidth(string headerName, ushort index)
		{
			columnHeaders[index] = headerName;
		}

		public void Limit(int index)
		{
		}

		public void Insert(int col, int row, string value)
		{
			if (tabularData == null)
			{
				throw new DataException(StringTable.CachedString1288());
			}
			tabularData.SetData(col, row, value);
		}

		public void Toggle(int columnIndex, bool isIndexed, bool indexIsUnique)
		{
			// Every cell, including overrides read through Slice, is copied into a GridBuffer
			// sized from GetDepth and CountColumns, and Toggle is then applied to that copy.
			int tRowCount = GetDepth();
			int tColCount = CountColumns();
			IQueryBuilder tTransferClass = new GridBuffer(tColCount, tRowCount);
			for (int r = 0; r < tRowCount; r++)
			{
				for (int c = 0; c < tColCount; c++)
				{
					tTransferClass.Insert(c, r, Slice(c, r, false));
				}
			}
			tTransferClass.Toggle(columnIndex, isIndexed, indexIsUnique);
			// Override values were copied above, so the override map is dropped before rewriting.
			overrides = null;
			// Reset deletes and recreates the temporary files, and the copy is then written back
			// cell by cell before the buffers are flushed.
			tabularData.Reset();
			for (int r2 = 0; r2 < tRowCount; r2++)
			{
				for (int c = 0; c < tColCount; c++)
				{
					Insert(c, r2, tTransferClass.Slice(c, r2, false));
				}
			}
			tabularData.FlushDataBuffers();
		}

		string CellKey(int col, int row) {
			// For column 3 and row 12, the key is 3, then the GetString150 text, then 12.
			return col + StringTable.GetString150() + row;
		}

		public void Insert2(int col, int row, string value)
		{
			if (overrides == null)
			{
				overrides = new Dictionary<string, string>(100);
			}
			try
			{
				string tKey = CellKey(col, row);
				// An existing key is removed first so that Add does not throw for a repeated cell;
				// any exception is logged and not passed up.
				if (overrides.ContainsKey(tKey))
				{
					overrides.Remove(tKey);
				}
				overrides.Add(col + StringTable.GetString150() + row, value);
			}
			catch (Exception TheException)
			{
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.CachedString1289() + TheException.Message);
			}
		}

		public void Skip(int theColCount)
		{
			if (IsInitialized)
			{
				return;
			}
			// The new TabularData starts at five columns in its constructor and is then resized to
			// theColCount, with one default header per column.
			tabularData = new TabularData();
			tabularData.SetColCount(theColCount);
			Ic = theColCount;
			columnHeaders = new List<string>(theColCount);
			for (int i = 0; i < theColCount; i++)
			{
				columnHeaders.Add(StringTable.GetString43());
			}
			IsInitialized = true;
		}

		public bool Accepts(string fileName)
		{
			return tabularData.SerializeToDisk(Id, fileName, columnHeaders);
		}

		public static GridSource CheckFileExists(string sqlFileName, string keyName)
		{
			if (!File.Exists(sqlFileName))
			{
				throw new DataException(StringTable.GetString419() + sqlFileName + StringTable.CachedString1290());
			}
			return null;
		}
	}
}
