/*
 * Holds a window of WindowSize consecutive rows of string cells, starting at row WindowStart.
 * Reads outside the window return null and writes there are ignored; a WindowStart of -1 marks the
 * window empty until Allocate sets it.
 */
using System.Collections.Generic;

namespace App
{
    public class RowWindowCache
    {
        public static int WindowSize = 50;

        public List<string[]> Rows;

        public int WindowStart = -1;

        public string GetValue(int col, int row)
        {
            return this.Contains(row) ? Rows[row - WindowStart][col] : null;
        }

        public void Allocate(int colCount, int startRow)
        {
            Rows = new List<string[]>(WindowSize);
            WindowStart = startRow;
            int num = 0;
            while (num < WindowSize)
            {
                string[] array = new string[colCount];
                Rows.Add(array);
                num++;
            }

        }

        public void Invalidate()
        {
            WindowStart = -1;
        }

        public bool Contains(int row)
        {
            if (WindowStart == -1)
            {
                return false;
            }

            // With the default size of 50 and a start of 100, rows 100 to 149 are held.
            return row >= WindowStart && row < WindowStart + WindowSize;
        }

        public void SetValue(int col, int row, string value)
        {
            if (this.Contains(row))
            {
                Rows[row - WindowStart][col] = value;
            }
        }
    }
}
