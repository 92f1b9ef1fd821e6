using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class EditingTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        // Closes the message boxes the code shows while the action runs (the user's OK).
        private static void ConfirmingMessages(Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
        }

        // Job 6: Edit > Replace (QueryEditorForm.RunSelection(true)) shows the find/replace dialog on the editor's
        // Scintilla. Find lists every whole-word match, selects the first in the editor, and Replace swaps all
        // checked matches in one undo step.
        [Fact]
        public void FindAndReplaceInTheEditor()
        {
            global::Dialogs.MainForm.GetInstance().Handle.ToString();
            var connection = new WinSQL.Logic.ConnParamHolder { Dsn = "AppTest", Uid = "apptest", Pwd = "apptest" };
            using (var editor = new QueryEditor.QueryEditorForm(connection, false))
            {
                var sql = Field<ScintillaNET.Scintilla>(editor, "sqlEditor");
                sql.Text = "select id from t\nwhere id = 1 and idx = 2 or ID = 3";
                editor.RunSelection(true);
                var dialog = App.DataBagWizard.FindReplaceDialog.GetInstance();
                Assert.True(dialog.Visible);
                Field<ComboBox>(dialog, "_textToFind").Text = "id";
                Field<CheckBox>(dialog, "wholeWords").Checked = true;
                Field<Button>(dialog, "_btnFind").PerformClick();

                Assert.Equal(3, Field<CheckedListBox>(dialog, "found").CheckedItems.Count);
                Assert.Equal("id", sql.SelectedText);
                Assert.Equal(7, sql.SelectionStart);

                Field<ComboBox>(dialog, "_textReplaceWith").Text = "key";
                ConfirmingMessages(() => Field<Button>(dialog, "_btnReplace").PerformClick());
                Assert.Equal("select key from t\nwhere key = 1 and idx = 2 or key = 3", sql.Text.Replace("\r\n", "\n"));
                sql.Undo();
                Assert.Equal("select id from t\nwhere id = 1 and idx = 2 or ID = 3", sql.Text.Replace("\r\n", "\n"));
                dialog.Close();
                Assert.False(dialog.Visible);
            }
        }
    }
}
