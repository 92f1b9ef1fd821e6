using System;
using System.Windows.Forms;
using WinSQL.Properties;

namespace Dialogs
{
    /// <summary>
    /// Text import page for delimited files: the field separator, the text qualifier and whether
    /// the first row holds the field names. Every change is reported through AddChanged.
    /// </summary>
    public class FormatOptionsPanel : UserControl
    {
        private readonly RadioButton commaRadio = new RadioButton();
        private readonly RadioButton semicolonRadio = new RadioButton();
        private readonly RadioButton tabRadio = new RadioButton();
        private readonly RadioButton spaceRadio = new RadioButton();
        private readonly RadioButton pipeRadio = new RadioButton();
        private readonly RadioButton otherRadio = new RadioButton();
        private readonly TextBox otherTextBox = new TextBox();
        private readonly Label quoteLabel = new Label();
        private readonly ComboBox quoteComboBox = new ComboBox();
        private readonly CheckBox headerCheckBox = new CheckBox();
        private readonly GroupBox separatorGroup = new GroupBox();
        /// <summary>
        /// Listeners are added through AddChanged, and there is no way to remove one.
        /// </summary>
        private EventHandler changed;

        public FormatOptionsPanel()
        {
            separatorGroup.Text = Strings.FieldSeparatorCharacterS;
            separatorGroup.SetBounds(10, 10, 380, 110);
            commaRadio.Text = Strings.Comma;
            semicolonRadio.Text = Strings.Semicolon;
            tabRadio.Text = Strings.Tab;
            spaceRadio.Text = Strings.Space;
            pipeRadio.Text = Strings.Pipe;
            otherRadio.Text = Strings.Other;
            commaRadio.SetBounds(10, 20, 110, 20);
            semicolonRadio.SetBounds(130, 20, 110, 20);
            tabRadio.SetBounds(250, 20, 110, 20);
            spaceRadio.SetBounds(10, 50, 110, 20);
            pipeRadio.SetBounds(130, 50, 110, 20);
            otherRadio.SetBounds(10, 80, 110, 20);
            otherTextBox.SetBounds(130, 78, 60, 20);
            separatorGroup.Controls.AddRange(new Control[] { commaRadio, semicolonRadio, tabRadio, spaceRadio, pipeRadio, otherRadio, otherTextBox });
            quoteLabel.Text = Strings.TextQualifier;
            quoteLabel.SetBounds(10, 130, 120, 20);
            // The combo box keeps its default editable style, so GetQuoteCharacter can return any
            // typed text, not only these three entries.
            quoteComboBox.Items.AddRange(new object[] { "\"", "'", string.Empty });
            quoteComboBox.SetBounds(140, 128, 60, 20);
            headerCheckBox.Text = Strings.FirstRowContainsFieldNames;
            headerCheckBox.SetBounds(10, 160, 380, 20);
            Controls.AddRange(new Control[] { separatorGroup, quoteLabel, quoteComboBox, headerCheckBox });
            // Comma is selected before the handlers are attached, so setting this default raises
            // no change event.
            commaRadio.Checked = true;
            foreach (RadioButton radio in new[] { commaRadio, semicolonRadio, tabRadio, spaceRadio, pipeRadio, otherRadio })
            {
                // Switching from one radio button to another raises CheckedChanged on both, so
                // listeners see two notifications per switch.
                radio.CheckedChanged += OnChanged;
            }
            // Typing in the Other box raises a change even while another separator is selected.
            otherTextBox.TextChanged += OnChanged;
            quoteComboBox.TextChanged += OnChanged;
            headerCheckBox.CheckedChanged += OnChanged;
        }

        public void AddChanged(EventHandler handler)
        {
            changed += handler;
        }

        public void SetSeparatorType(SeparatorType type)
        {
            // None and any unknown value select Other. The Other text is left as it is, so with
            // that box empty GetSeparatorType reads back None, not Other.
            switch (type)
            {
                case SeparatorType.Comma:
                    commaRadio.Checked = true;
                    break;
                case SeparatorType.Semicolon:
                    semicolonRadio.Checked = true;
                    break;
                case SeparatorType.Tab:
                    tabRadio.Checked = true;
                    break;
                case SeparatorType.Space:
                    spaceRadio.Checked = true;
                    break;
                case SeparatorType.Pipe:
                    pipeRadio.Checked = true;
                    break;
                default:
                    otherRadio.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The chosen separator; Other with no text typed counts as None.
        /// </summary>
        public SeparatorType GetSeparatorType()
        {
            if (commaRadio.Checked)
            {
                return SeparatorType.Comma;
            }
            if (semicolonRadio.Checked)
            {
                return SeparatorType.Semicolon;
            }
            if (tabRadio.Checked)
            {
                return SeparatorType.Tab;
            }
            if (spaceRadio.Checked)
            {
                return SeparatorType.Space;
            }
            if (pipeRadio.Checked)
            {
                return SeparatorType.Pipe;
            }
            return string.IsNullOrEmpty(otherTextBox.Text) ? SeparatorType.None : SeparatorType.Other;
        }

        /// <summary>
        /// The separator text: the character of the chosen kind, or what was typed for Other.
        /// </summary>
        public string GetSeparator()
        {
            switch (GetSeparatorType())
            {
                case SeparatorType.Comma:
                    return ",";
                case SeparatorType.Semicolon:
                    return ";";
                case SeparatorType.Tab:
                    return "\t";
                case SeparatorType.Space:
                    return " ";
                case SeparatorType.Pipe:
                    return "|";
                // Reached for Other and None. None arises only with an empty Other box. For Other
                // the typed text is returned whole, so it may be longer than one character.
                default:
                    return otherTextBox.Text;
            }
        }

        public void SetQuoteCharacter(string quote)
        {
            quoteComboBox.Text = quote;
        }

        public string GetQuoteCharacter()
        {
            return quoteComboBox.Text;
        }

        public bool HasHeaderRow()
        {
            return headerCheckBox.Checked;
        }

        public void SetHasHeaderRow(bool hasHeader)
        {
            headerCheckBox.Checked = hasHeader;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            // With no listener added, nothing is raised.
            changed?.Invoke(this, e);
        }
    }
}
