/*
 * Stores a grid of strings in two temporary files: a data file to which each cell's bytes are
 * appended, and an index file holding ColCount 8-byte IndexEntry records per row, in row order.
 * SetData appends a cell's bytes and updates the buffered index row in CurrentRowData. GetData
 * serves reads from a RowWindowCache and refills a window of rows from disk on a miss. Separate
 * writer and reader streams are kept on each file, and writers are flushed before readers seek.
 * SerializeToDisk copies both files plus an XML meta file, and DeserializeFromDisk restores them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using App;
using App.Core;
using Localization;
using ST = App.Core.Logger.LogLevel;

namespace WinSQL.Logic
{
	[Serializable]
	public class TabularData
	{
		protected int ColCount;
		/// <summary>
		/// Index entries of the row now being written; -1 in both fields marks a cell with no data.
		/// </summary>
		protected IndexEntry[] CurrentRowData;
		protected int CurrentRowNumberForWriting;
		protected FileStream DataFileHandle;
		public string DataFileName;
		protected FileStream DataReaderHandle;
		protected FileStream IndexFileHandle;
		public string IndexFileName;
		protected FileStream IndexReaderHandle;
		/// <summary>
		/// Value of CurrentRowNumberForWriting at the last flush, used to decide whether a cache
		/// refill must flush first.
		/// </summary>
		protected int LastFlushedRow;
		/// <summary>
		/// Highest row index in use; -1 means the grid has no rows.
		/// </summary>
		protected int LastRow;
		protected RowWindowCache TheCache = new RowWindowCache();

		public bool Ready { get; set; }

		/// <summary>
		/// Creates and opens fresh temp files with five columns; if anything throws, the error is
		/// logged and Ready is left false.
		/// </summary>
		public TabularData()
		{
			try
			{
				PrepareFiles();
				LastRow = -1;
				CurrentRowNumberForWriting = -1;
				CurrentRowData = null;
				SetColCount(5);
				Ready = true;
			}
			catch (Exception TheException)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString338() + TheException.Message);
				Ready = false;
			}
		}

		/// <summary>
		/// Closes whichever of the four streams exist, then deletes both temp files, logging any
		/// delete error instead of throwing.
		/// </summary>
		public void Cleanup()
		{
			if (DataFileHandle != null)
				DataFileHandle.Close();
			if (IndexFileHandle != null) IndexFileHandle.Close();
			if (IndexReaderHandle != null) IndexReaderHandle.Close();
			if (DataReaderHandle != null) DataReaderHandle.Close();
			try
			{
				File.Delete(DataFileName);
				File.Delete(IndexFileName);
			}
			catch (Exception e)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString339() + DataFileName + StringTable.GetString340() + IndexFileName + StringTable.GetString161() + e.Message);
			}
		}

		/// <summary>
		/// Returns null on success or an error message naming the missing or unreadable file.
		/// </summary>
		public string DeserializeFromDisk(string fileName, List<string> columnHeaders, QueryBundle qBundle)
		{
			string dataFile;
			string indexFile;
			string metaFile;
			var tFI = new FileInfo(fileName);
			string ext = tFI.Extension;
			// A path that ends in any of the three saved extensions is cut back to its base name,
			// so any of the three files can be chosen.
			if (ext.Equals(StringTable.GetString341(), StringComparison.OrdinalIgnoreCase))
			{
				fileName = fileName.Substring(0, fileName.Length - StringTable.GetString341().Length);
			}
			else if (ext.Equals(StringTable.GetString342(), StringComparison.OrdinalIgnoreCase))
			{
				fileName = fileName.Substring(0, fileName.Length - StringTable.GetString342().Length);
			}
			else if (ext.Equals(StringTable.GetString343(), StringComparison.OrdinalIgnoreCase))
			{
				fileName = fileName.Substring(0, fileName.Length - StringTable.GetString343().Length);
			}
			GetSerializedFileNames(fileName, out dataFile, out indexFile, out metaFile);
			if (!File.Exists(dataFile))
			{
				return StringTable.GetString344() + dataFile;
			}
			if (!File.Exists(indexFile))
			{
				return StringTable.GetString345() + indexFile;
			}
			if (!File.Exists(metaFile))
			{
				return StringTable.GetString346() + metaFile;
			}
			// The open streams on the temp files are closed so the copies can overwrite them.
			DataFileHandle.Close();
			IndexFileHandle.Close();
			DataReaderHandle.Close();
			IndexReaderHandle.Close();
			File.Copy(dataFile, DataFileName, true);
			File.Copy(indexFile, IndexFileName, true);
			if (!ReadMetaFile(metaFile, columnHeaders, qBundle))
			{
				OpenFileHandles();
				TheCache.Invalidate();
				return StringTable.GetString347() + metaFile;
			}
			// Handles are reopened on success and after a failed meta read alike.
			OpenFileHandles();
			TheCache.Invalidate();
			return null;
		}

		/// <summary>
		/// Sets LastFlushedRow so that later reads can tell which rows the reader streams can
		/// already see.
		/// </summary>
		public void FlushDataBuffers()
		{
			DataFileHandle.Flush();
			IndexFileHandle.Flush();
			FileFlusher.FlushStream(DataFileHandle);
			FileFlusher.FlushStream(IndexFileHandle);
			LastFlushedRow = CurrentRowNumberForWriting;
		}

		public int GetColCount()
		{
			return ColCount;
		}

		/// <summary>
		/// Returns table text instead of throwing when col or row is out of range; on a cache miss
		/// it locks this object while refilling the cache.
		/// </summary>
		public string GetData(int col, int row)
		{
			if (!(col < ColCount))
			{
				return StringTable.GetString348();
			}

			if (row > LastRow)
			{
				return StringTable.GetString349();
			}
			if (TheCache.Contains(row))
			{
				return TheCache.GetValue(col, row);
			}
			lock (this)
			{
				return ReloadCacheFromDisk(col, row);
			}
		}

		/// <summary>
		/// Gives 0 for an empty grid, since LastRow is then -1.
		/// </summary>
		public int GetRowCount()
		{
			return LastRow + 1;
		}

		void GetSerializedFileNames(string fileName, out string dataFile, out string indexFile, out string metaFile)
		{
			dataFile = fileName + StringTable.GetString341();
			indexFile = fileName + StringTable.GetString342();
			metaFile = fileName + StringTable.GetString343();
		}

		/// <summary>
		/// Each writer is opened before its reader, because a reader opened with FileMode.Open
		/// needs the file that OpenOrCreate may have just created. The share modes let a writer and
		/// a reader stay open on the same file.
		/// </summary>
		void OpenFileHandles()
		{
			DataFileHandle = new FileStream(DataFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
			IndexFileHandle = new FileStream(IndexFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
			DataReaderHandle = new FileStream(DataFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			IndexReaderHandle = new FileStream(IndexFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		}

		void PrepareFiles()
		{
			// Names are made only once per instance, so a Reset reuses the same paths after
			// Cleanup has deleted them.
			if (string.IsNullOrEmpty(DataFileName) && string.IsNullOrEmpty(IndexFileName))
			{
				string dir = Path.GetTempPath();
				string guid = Guid.NewGuid().ToString();
				DataFileName = Path.Combine(dir, StringTable.GetString350() + guid + StringTable.GetString351());
				IndexFileName = Path.Combine(dir, StringTable.GetString352() + guid + StringTable.GetString351());
			}
			OpenFileHandles();
		}

		/// <summary>
		/// On success it copies the saved query bundle, column count, row count and headers into
		/// this instance and the caller's lists.
		/// </summary>
		bool ReadMetaFile(string metaFile, List<string> headerColumnList, QueryBundle qBundle)
		{
			var tTabularMetaHolder = new TabularMetaHolder();
			string message;
			var deserializedObject = FileHelper.DeserializeXmlFile(metaFile, tTabularMetaHolder.GetType(), out message) as TabularMetaHolder;
			if (deserializedObject == null)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString353() + message);
				return false;
			}
			qBundle.CopyFrom(deserializedObject.QBundle);
			SetColCount(deserializedObject.ColCount);
			// The saved value is a row count, so 3 rows gives LastRow 2.
			LastRow = deserializedObject.RowCount - 1;
			headerColumnList.AddRange(deserializedObject.ColumnHeaders);
			return true;
		}

		/// <summary>
		/// Loads one row of index entries into CurrentRowData so that SetData can change a row it
		/// has already written.
		/// </summary>
		void ReadRow(int row)
		{
			if (IndexReaderHandle == null)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString354());
				return;
			}
			// Flushed so the reader sees index bytes still held in the writer's buffer.
			FlushDataBuffers();
			// Example: with 5 columns a row takes 40 bytes, so row 3 starts at byte 120.
			int tRowLength = ColCount * 8;
			long seekResult = IndexReaderHandle.Seek(row * tRowLength, SeekOrigin.Begin);
			if (seekResult == -1)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString355());
				return;
			}
			var buffer = new byte[tRowLength];
			IndexReaderHandle.Read(buffer, 0, tRowLength);
			for (int count = 0; count < ColCount; count++)
			{
				CurrentRowData[count].Load(buffer, count * 8);
			}
		}

		/// <summary>
		/// Refills the cache with a window of rows starting at row, then returns the asked-for
		/// cell.
		/// </summary>
		string ReloadCacheFromDisk(int col, int row)
		{
			TheCache.Allocate(ColCount, row);
			// A flush is needed only if the window reaches a row that was written after the last
			// flush.
			if (Math.Min(row + RowWindowCache.WindowSize - 1, LastRow) > LastFlushedRow)
			{
				FlushDataBuffers();
			}
			int tRowLength = ColCount * 8;
			long seekResult;
			try
			{
				seekResult = IndexReaderHandle.Seek(row * tRowLength, SeekOrigin.Begin);
			}
			catch (Exception TheException)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString356() + row + StringTable.GetString161() + TheException.Message);
				return StringTable.GetString43();
			}
			Debug.Assert(seekResult >= 0, StringTable.GetString357());
			if (seekResult == -1)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString358());
				return StringTable.GetString43();
			}
			int tOffset;
			// Index entries lie next to each other, so the index reader moves on without another
			// seek; the loop stops early at LastRow.
			for (tOffset = 0; tOffset < RowWindowCache.WindowSize; tOffset++)
			{
				if (row + tOffset > LastRow)
				{
					break;
				}
				for (int countTwo = 0; countTwo < ColCount; countTwo++)
				{
					byte[] tempIndexBuffer = new byte[8];
					int numInt32ReadIn = IndexReaderHandle.Read(tempIndexBuffer, 0, 8);
					if (numInt32ReadIn != 8)
					{
						Logger.LogMessage(StringTable.GetString359() + col + StringTable.GetString360() + row + StringTable.GetString361() +
						     IndexFileName);
					}
					CurrentRowData[countTwo].Load(tempIndexBuffer, 0);
				}
				// Each cell is read from its own position, since cells need not lie next to each
				// other in the data file.
				for (int q = 0; q < ColCount; q++)
				{
					if (CurrentRowData[q].IsValid())
					{
						// The DataLength field holds the cell's start position in the data file,
						// and DataOffset holds its byte count.
						DataReaderHandle.Seek(CurrentRowData[q].DataLength, SeekOrigin.Begin);
						var tStringBuffer = new byte[CurrentRowData[q].DataOffset];
						DataReaderHandle.Read(tStringBuffer, 0, CurrentRowData[q].DataOffset);
						TheCache.SetValue(q, row + tOffset, Logger.BytesToString(tStringBuffer));
					}
					else
					{
						// Cells with no stored data get this table string in the cache.
						TheCache.SetValue(q, row + tOffset, StringTable.GetString119());
					}
				}
			}
			return TheCache.GetValue(col, row);
		}

		/// <summary>
		/// Empties the grid: deletes and recreates the temp files under the same names and clears
		/// the row counters and the cache. The column count is kept.
		/// </summary>
		public void Reset()
		{
			Cleanup();
			PrepareFiles();
			LastRow = -1;
			CurrentRowNumberForWriting = -1;
			LastFlushedRow = -1;
			TheCache.Invalidate();
		}

		/// <summary>
		/// Returns null on success, otherwise an error message.
		/// </summary>
		string SaveMetaFile(QueryBundle qBundle, string metaFile, List<string> columnHeaderList)
		{
			var tTabularMetaHolder = new TabularMetaHolder {QBundle = qBundle, ColCount = ColCount, RowCount = GetRowCount(), ColumnHeaders = columnHeaderList};
			return FileHelper.SerializeXmlToFile(tTabularMetaHolder, metaFile);
		}

		/// <summary>
		/// Flushes first so that the copied files hold every write so far.
		/// </summary>
		public bool SerializeToDisk(QueryBundle qBundle, string fileName, List<string> columnHeadersList)
		{
			string dataFile;
			string indexFile;
			string metaFile;
			GetSerializedFileNames(fileName, out dataFile, out indexFile, out metaFile);
			try
			{
				FlushDataBuffers();
				File.Copy(DataFileName, dataFile, true);
				File.Copy(IndexFileName, indexFile, true);
				string tError = SaveMetaFile(qBundle, metaFile, columnHeadersList);
				if (tError != null)
				{
					Logger.WriteLog(ST.Error, tError);
					return false;
				}
			}
			catch (Exception TheException)
			{
				Logger.WriteLog(ST.Error, StringTable.GetString362() + TheException.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Resets the row buffer to empty entries and sizes the cache for the new width.
		/// </summary>
		public void SetColCount(int newColCount)
		{
			ColCount = newColCount;
			CurrentRowData = new IndexEntry[newColCount];
			for (int count = 0; count < newColCount; count++)
			{
				CurrentRowData[count] = new IndexEntry {DataOffset = -1, DataLength = -1};
			}
			TheCache.Allocate(ColCount, 0);
		}

		/// <summary>
		/// Each call appends new bytes to the data file, so setting a cell again leaves its earlier
		/// bytes in the data file; only the index entry then points to the new ones.
		/// </summary>
		public void SetData(int col, int row, string data)
		{
			// A row past the end gets a blank index row appended, and the buffer is cleared for
			// it.
			if (row > LastRow)
			{
				WriteADummyRow();
				for (int count = 0; count < ColCount; count++)
				{
					CurrentRowData[count].DataOffset = -1;
					CurrentRowData[count].DataLength = -1;
				}
				LastRow = row;
				CurrentRowNumberForWriting = LastRow;
			}
			// Going back to an earlier row first loads that row's entries, so writing one cell
			// keeps the other entries of the row.
			if (row != CurrentRowNumberForWriting)
			{
				ReadRow(row);
				CurrentRowNumberForWriting = row;
			}
			byte[] stringBuffer = Logger.StringToUnicodeBytes(data);
			TheCache.SetValue(col, row, data);
			IndexEntry tIndividualData = CurrentRowData[col];
			// The data file's end position is taken before the write, so it is where the new bytes
			// start.
			tIndividualData.DataLength = (int)DataFileHandle.Seek(0L, SeekOrigin.End);
			tIndividualData.DataOffset = stringBuffer.Length;
			DataFileHandle.Write(stringBuffer, 0, stringBuffer.Length);
			WriteIndex(col, row, false);
		}

		/// <summary>
		/// Appends one row of empty (-1, -1) entries to the end of the index file.
		/// </summary>
		void WriteADummyRow()
		{
			IndexFileHandle.Seek(0L, SeekOrigin.End);
			for (int count = 0; count < ColCount; count++)
			{
				IndexEntry tIndividualData = new IndexEntry {DataOffset = -1, DataLength = -1};
				IndexFileHandle.Write(tIndividualData.ToBytes(), 0, 8);
			}
		}

		/// <summary>
		/// Example with 5 columns: setting column 4 of row 25 writes the index row, column 2 of row
		/// 25 does not, and any column of row 7 does.
		/// </summary>
		void WriteIndex(int currentCol, int currentRow, bool forceIt)
		{
			if ((!forceIt && (currentCol != ColCount - 1)) &&
			    (currentRow >= 20))
			{
				return;
			}
			WriteRow(currentRow);
		}

		/// <summary>
		/// Overwrites the index row in place at row * ColCount * 8 with the buffered entries.
		/// </summary>
		void WriteRow(int row)
		{
			int tRowLength = ColCount * 8;
			IndexFileHandle.Seek(row * tRowLength, SeekOrigin.Begin);
			for (int count = 0; count < ColCount; count++)
			{
				IndexEntry tIndividualData = CurrentRowData[count];
				IndexFileHandle.Write(tIndividualData.ToBytes(), 0, 8);
			}
		}

		/// <summary>
		/// Closes the streams and deletes the temp files if Cleanup has not already run.
		/// </summary>
		~TabularData()
		{
			Cleanup();
		}
	}
}
