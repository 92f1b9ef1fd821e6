using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Connections;
using App.DataBagWizard;
using Dialogs2;

namespace QueryEditor
{
    /// <summary>
    /// The code template list shown at the editor's caret (Ctrl+J on a word that names no
    /// template). Enter or a double click inserts the chosen template with its tokens applied,
    /// Escape closes the list.
    /// </summary>
    public class PopupPicker : Form
    {
        private readonly ListBox list;

        private SelectionCallback callback;

        private Database3 connection;

        public PopupPicker()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 160);
            list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            list.DoubleClick += (sender, e) => Close(true);
            list.KeyDown += OnListKeyDown;
            Controls.Add(list);
        }

        public void A(QueryEditorForm owner, IEnumerable<EntityBase> templates, Point location, SelectionCallback onSelected, Database3 database)
        {
            callback = onSelected;
            connection = database;
            list.Items.Clear();
            foreach (EntityBase template in templates)
            {
                list.Items.Add(template);
            }

            if (list.Items.Count > 0)
            {
                list.SelectedIndex = 0;
            }

            Location = location;
            Show(owner);
        }

        /// <summary>
        /// Closes the list without inserting anything (or inserting the selection when true).
        /// </summary>
        public void A(bool apply)
        {
            Close(apply);
        }

        public void Close(bool apply)
        {
            CodeTemplate2 template = list.SelectedItem as CodeTemplate2;
            Hide();
            if (apply && template != null)
            {
                callback?.Invoke(template.ApplyTokens(connection));
            }

            Close();
        }

        public void MoveSelection(bool down)
        {
            int index = list.SelectedIndex + (down ? 1 : -1);
            if (index >= 0 && index < list.Items.Count)
            {
                list.SelectedIndex = index;
            }
        }

        private void OnListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Close(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close(false);
            }
        }
    }
}
