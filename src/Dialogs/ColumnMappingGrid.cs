/*
 * Shows source columns beside a reorderable list of target-column mappings in a two-column
 * read-only grid. LoadColumns must run first, because the mapping and source lists stay null until
 * it does. Row j pairs source j with mapping j. The move methods reorder only the target side and
 * then redraw both columns through DbColumns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinSQL.Logic;
using App.Editing2;
using Controls;

namespace Dialogs
{
    public class ColumnMappingGrid : FilterableDataGrid
    {
        public const short SourceColumnIndex = 0;
        public const short TargetColumnIndex = 1;

        /// <summary>
        /// Never reordered, so it fixes the source side of each row.
        /// </summary>
        List<DBColumn> sourceColumns;
        /// <summary>
        /// The list order, not each mapping's Position, decides which source row a target sits
        /// beside.
        /// </summary>
        public List<ColumnMapping> mappings;

        public ColumnMappingGrid()
            : base(2, 5, new string[] { Resources2.LazyStringTable.BLd(), Resources2.LazyStringTable.BLE() })
        {
            ReadOnly = true;

            RemoveOnHeaderClick = false;
            SortClickEnabled = false;

            RowHeadersVisible = false;

            // Equal weights under Fill mode split the width evenly.
            short NAME_FILL_FACTOR = 50;
            short TYPE_FILL_FACTOR = 50;

            Columns[SourceColumnIndex].FillWeight = NAME_FILL_FACTOR;
            Columns[TargetColumnIndex].FillWeight = TYPE_FILL_FACTOR;

            Columns[SourceColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[TargetColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Position keeps its load-time value even after moves.
        /// </summary>
        public void CurrentTable()
        {
            foreach (ColumnMapping mapping in mappings)
            {
                Console.WriteLine(mapping.Position.ToString() + Resources2.LazyStringTable.oN() + mapping.Column.ColumnName);
            }
        }

        /// <summary>
        /// Swaps the mapping with its successor; with three mappings, index 1 swaps with 2 while
        /// index 2 returns false. An exception in the swap or redraw is logged and still yields
        /// true.
        /// </summary>
        public bool CaptureSelection(int index)
        {
            if (index >= mappings.Count - 1)
            {
                return false;
            }

            try
            {
                ColumnMapping temp = mappings[index + 1];
                mappings[index + 1] = mappings[index];
                mappings[index] = temp;

                DbColumns();
            }
            catch (Exception x)
            {
                App.Core.Logger.A(App.Core.Logger.LogLevel.Error2, Resources2.LazyStringTable.BLe() + x.Message);
            }

            return true;
        }

        /// <summary>
        /// Swaps the mapping with its predecessor; index 0 or a list of one returns false, and an
        /// out-of-range index is not caught.
        /// </summary>
        public bool CopySelection(int index)
        {
            if (index <= 0)
            {
                return false;
            }

            if (mappings.Count <= 1)
            {
                return false;
            }

            ColumnMapping temp = mappings[index - 1];
            mappings[index - 1] = mappings[index];
            mappings[index] = temp;

            DbColumns();

            return true;
        }

        void CreateTable(int rowCount)
        {
            GridDataSource = new ResultTable(2, rowCount);

            GridDataSource.SetHeader(Resources2.LazyStringTable.BLd(), (ushort)SourceColumnIndex);
            GridDataSource.SetHeader(Resources2.LazyStringTable.BLE(), (ushort)TargetColumnIndex);
        }

        public ColumnMapping FindMapping(string columnName)
        {
            // Returns the first case-insensitive match under the current culture, or null.
            return mappings.FirstOrDefault(x => x.Column.ColumnName.Equals(columnName, StringComparison.CurrentCultureIgnoreCase));
        }

        public void LoadColumns(List<DBColumn> source, List<DBColumn> target)
        {
            CreateTable(target.Count);
            sourceColumns = source;
            mappings = new List<ColumnMapping>();
            for (int j = 0; j < target.Count; j++)
            {
                // With 3 sources and 5 targets, targets 3 and 4 have no source, so they are
                // flagged new and bookmarked.
                bool flag = j >= sourceColumns.Count;

                if (flag)
                {
                    ToggleBookmark(j);
                }

                mappings.Add(new ColumnMapping(target[j], j)
                {
                    IsNewColumn = flag
                });
            }

            DbColumns();
            RefreshRowCount();
        }

        public void DbColumns()
        {
            // Covers the longer list; past the shorter list's end, that side's cells are left
            // untouched.
            int rowCount = Math.Max(sourceColumns.Count, mappings.Count);
            for (int j = 0; j < rowCount; j++)
            {
                if (j < sourceColumns.Count)
                {
                    GridDataSource.SetCell(SourceColumnIndex, j, sourceColumns[j].ColumnName + Resources2.LazyStringTable.oN() + sourceColumns[j].PrintColumnDataTypeWithLength(false, false));
                }

                if (j < mappings.Count)
                {
                    GridDataSource.SetCell(TargetColumnIndex, j, mappings[j].Column.ColumnName + Resources2.LazyStringTable.oN() + mappings[j].Column.PrintColumnDataTypeWithLength(false, false));
                }
            }
        }
    }
}
