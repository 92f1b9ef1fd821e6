using System;
using System.Windows.Forms;
using WinSQL.Properties;

namespace Dialogs2
{
    /// <summary>
    /// Export wizard page choosing whether the export settings are kept in a template file, and
    /// where.
    /// </summary>
    public class OutputFilePage : UserControl
    {
        /// <summary>
        /// None keeps no template, SaveAndExport saves one and runs the export, SaveOnly only saves
        /// it.
        /// </summary>
        public enum OutputTarget
        {
            None,
            SaveAndExport,
            SaveOnly
        }

        private readonly RadioButton noTemplateRadio = new RadioButton();
        private readonly RadioButton saveAndExportRadio = new RadioButton();
        private readonly RadioButton saveOnlyRadio = new RadioButton();
        private readonly TextBox pathTextBox = new TextBox();
        private readonly Button browseButton = new Button();

        public OutputFilePage()
        {
            noTemplateRadio.Text = Strings.Export;
            saveAndExportRadio.Text = Strings.SaveTheseSettingsToATemplateFileForFutureUse;
            saveOnlyRadio.Text = Strings.SaveOnly;
            browseButton.Text = Strings.Browse;
            noTemplateRadio.SetBounds(10, 10, 400, 20);
            saveAndExportRadio.SetBounds(10, 35, 400, 20);
            saveOnlyRadio.SetBounds(10, 60, 400, 20);
            pathTextBox.SetBounds(10, 90, 300, 20);
            browseButton.SetBounds(320, 88, 90, 24);
            noTemplateRadio.Checked = true;
            // Switching between the two save options leaves noTemplateRadio unchecked and the path
            // controls enabled, so this one handler covers all three radios.
            noTemplateRadio.CheckedChanged += (sender, e) => pathTextBox.Enabled = browseButton.Enabled = !noTemplateRadio.Checked;
            // Checked was set above before the handler was attached, so the starting disabled
            // state is set here by hand.
            pathTextBox.Enabled = browseButton.Enabled = false;
            browseButton.Click += OnBrowseClick;
            // The three radios share this container, so WinForms AutoCheck keeps exactly one of
            // them checked.
            Controls.AddRange(new Control[] { noTemplateRadio, saveAndExportRadio, saveOnlyRadio, pathTextBox, browseButton });
        }

        public void SetFilePath(string path)
        {
            pathTextBox.Text = path;
        }

        public string GetFilePath()
        {
            return pathTextBox.Text;
        }

        public OutputTarget GetTarget()
        {
            if (saveOnlyRadio.Checked)
            {
                return OutputTarget.SaveOnly;
            }
            // Any state other than the two save options counts as None.
            return saveAndExportRadio.Checked ? OutputTarget.SaveAndExport : OutputTarget.None;
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = Strings.ExportTemplateFileName;
                // The dialog opens on the typed path. Cancel leaves the box unchanged.
                dialog.FileName = pathTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    pathTextBox.Text = dialog.FileName;
                }
            }
        }
    }
}
