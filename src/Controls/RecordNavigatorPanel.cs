using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Connections;
using WinSQL.Logic;

namespace Controls
{
    /// <summary>
    /// Form view of a result set: one record at a time in the column editors (rows), with buttons
    /// to move to the first, previous, next and last record and the record count between them.
    /// </summary>
    public class RecordNavigatorPanel : Panel
    {
        public List<ColumnEditor> rows = new List<ColumnEditor>();

        public IResultSet RowSet;

        public Database3 sqlGenerator;

        public List<DBColumn> columns;

        public TableInfo currentTable;

        private readonly bool readOnly;

        private readonly Label positionLabel;

        private Panel fieldsPanel;

        private int current;

        public RecordNavigatorPanel(bool readOnly)
        {
            this.readOnly = readOnly;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            buttons.Controls.Add(this.NewButton("|<", (s, e) => this.MoveTo(0)));
            buttons.Controls.Add(this.NewButton("<", (s, e) => this.MoveBy(-1)));
            this.positionLabel = new Label { AutoSize = false, Width = 120, Height = 25, TextAlign = ContentAlignment.MiddleCenter };
            buttons.Controls.Add(this.positionLabel);
            buttons.Controls.Add(this.NewButton(">", (s, e) => this.MoveBy(1)));
            buttons.Controls.Add(this.NewButton(">|", (s, e) => this.MoveTo(this.GetRowCount() - 1)));
            Controls.Add(buttons);
        }

        /// <summary>
        /// The scrolling panel that holds the labels and the column editors.
        /// </summary>
        public void ContentPanel(Panel panel)
        {
            this.fieldsPanel = panel;
        }

        /// <summary>
        /// Shows the current record in the editors.
        /// </summary>
        public void RefreshRows()
        {
            int count = this.GetRowCount();
            if (this.current >= count)
            {
                this.current = Math.Max(0, count - 1);
            }

            for (int i = 0; i < this.rows.Count; i++)
            {
                ColumnEditor editor = this.rows[i];
                editor.Text = count == 0 ? string.Empty : this.RowSet.GetCell(this.current, i);
                editor.BackColor = editor.ReadOnly ? SystemColors.Control : Color.White;
            }

            this.fieldsPanel?.Invalidate();
        }

        public void UpdateRowCount()
        {
            int count = this.GetRowCount();
            this.positionLabel.Text = count == 0 ? "0 / 0" : (this.current + 1) + " / " + count;
        }

        internal void MoveBy(int delta)
        {
            this.MoveTo(this.current + delta);
        }

        /// <summary>
        /// Writes the editor's text into the current record of the result set.
        /// </summary>
        internal void Commit(ColumnEditor editor)
        {
            if (this.readOnly || this.GetRowCount() == 0)
            {
                return;
            }

            this.RowSet.SetCell(this.current, this.rows.IndexOf(editor), editor.Text);
            editor.BackColor = Color.White;
        }

        /// <summary>
        /// Puts the current record's value back into the editor.
        /// </summary>
        internal void Revert(ColumnEditor editor)
        {
            int column = this.rows.IndexOf(editor);
            editor.Text = this.GetRowCount() == 0 ? string.Empty : this.RowSet.GetCell(this.current, column);
        }

        private void MoveTo(int index)
        {
            int count = this.GetRowCount();
            if (count == 0)
            {
                return;
            }

            this.current = Math.Max(0, Math.Min(count - 1, index));
            this.RefreshRows();
            this.UpdateRowCount();
        }

        private int GetRowCount()
        {
            return this.RowSet == null ? 0 : this.RowSet.RowCount();
        }

        private Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, Width = 35, Height = 25 };
            button.Click += click;
            return button;
        }
    }
}
