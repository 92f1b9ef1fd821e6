/*
 * Feeds rows to the importer from an in-memory result set or from one worksheet of a workbook.
 * Each row comes back as a list of cell strings in column order.
 */
using System;
using System.Collections.Generic;
using Data.Generation;
using App.Connections;
using App.History;
using App.Core;
using Controls;

namespace Dialogs {

	public class TableRowSource : IRecordReader {

		private readonly IResultSet resultSet;
		/// <summary>
		/// Set only when the workbook constructor fails. resultSet then stays null, so callers must
		/// check GetError before reading rows.
		/// </summary>
		private readonly string error;
		private int currentRow;

		public TableRowSource(IResultSet source) {
			resultSet = source;
		}

		/// <summary>
		/// The sheet index and startRow are passed to ExtractTable. A sheet name that is not found
		/// gives index -1 and an error message.
		/// </summary>
		public TableRowSource(string fileName, string sheetName, int startRow) {
			Workbook workbook;
			try {
				ExportDialog workbookReader = new ExportDialog();
				workbook = workbookReader.ReadSheets(fileName);
				workbookReader.Close();
			}
			catch (Exception e) {
				error = Resources2.LazyStringTable.GetLoadFailedPrefix() + fileName + Resources2.LazyStringTable.GetErrorSeparator() + e.Message;
				return;
			}
			int sheetIndex = workbook.FindSheetIndex(sheetName);
			if (sheetIndex == -1) {
				error = Resources2.LazyStringTable.GetSheetNotFoundPrefix() + sheetName + Resources2.LazyStringTable.GetInSeparator() + fileName;
				return;
			}
			resultSet = workbook.ExtractTable(sheetIndex, startRow);
		}

		public void Close() {
		}

		public void Finish() {
		}

		public string GetError() {
			return error;
		}

		public List<string> ReadRow() {
			// Returns null once currentRow reaches the row count, which ends the importer's loop.
			if (currentRow >= resultSet.RowCount()) {
				return null;
			}
			List<string> row = new List<string>(resultSet.GetColumnCount());
			for (int column = 0; column < resultSet.GetColumnCount(); column++) {
				row.Add(resultSet.GetCell(column, currentRow, false));
			}
			currentRow++;
			return row;
		}

		/// <summary>
		/// Returns the count of rows already read, which is also the zero-based index of the next
		/// row.
		/// </summary>
		public long GetRowNumber() {
			return currentRow;
		}

		public long GetRowCount() {
			return resultSet.RowCount();
		}

		public string GetMessage() {
			return null;
		}

	}
}
