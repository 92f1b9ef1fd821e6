using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.ai;

namespace Dialogs2
{
    /// <summary>
    /// The settings of one AI provider in the AI configuration dialog: a caption and an entry field
    /// for each AiGuiLabel (text, password or pick list). A field with a callback code asks the
    /// provider, when it is left, for new values of the pick list whose receiver code matches
    /// (Ollama: the instance URL refills the model list).
    /// </summary>
    public class ProviderOptionsPanel : Panel
    {
        private readonly AiConfigDialog owner;

        private readonly AiProvider provider;

        private readonly List<AiGuiLabel> labels;

        private readonly List<Control> inputs = new List<Control>();

        private readonly ToolTip toolTip = new ToolTip();

        public ProviderOptionsPanel(AiConfigDialog owner, List<AiGuiLabel> labels, AiProvider provider)
        {
            this.owner = owner;
            this.labels = labels;
            this.provider = provider;
            // Docked to fill inside the dialog: in front of the top and bottom panels it gets only
            // the space they leave.
            ParentChanged += (sender, e) => BringToFront();

            int top = 15;
            foreach (AiGuiLabel label in labels)
            {
                Label caption = new Label
                                {
                                    Text = label.Label,
                                    Location = new Point(24, top + 3),
                                    Size = new Size(130, 20),
                                };
                this.toolTip.SetToolTip(caption, label.Tip);
                Controls.Add(caption);

                Control input;
                if (label.InputType == AiInputType.PickList)
                {
                    ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
                    if (label.PickListValues != null)
                    {
                        foreach (string value in label.PickListValues)
                        {
                            combo.Items.Add(value);
                        }
                    }

                    input = combo;
                }
                else
                {
                    input = new TextBox { UseSystemPasswordChar = label.InputType == AiInputType.Password };
                }

                input.Text = label.Value ?? string.Empty;
                input.Location = new Point(160, top);
                input.Size = new Size(390, 21);
                input.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                input.Tag = label;
                this.toolTip.SetToolTip(input, label.Tip);
                if (label.CallbackCode != 0)
                {
                    input.Leave += this.OnCallbackFieldLeave;
                }

                Controls.Add(input);
                this.inputs.Add(input);
                top += 32;
            }
        }

        /// <summary>
        /// The labels given to the constructor, each with the value now entered in its field.
        /// </summary>
        public List<AiGuiLabel> GetLabels()
        {
            foreach (Control input in this.inputs)
            {
                ((AiGuiLabel)input.Tag).Value = input.Text.Trim();
            }

            return this.labels;
        }

        private void OnCallbackFieldLeave(object sender, EventArgs e)
        {
            Control field = (Control)sender;
            AiGuiLabel label = (AiGuiLabel)field.Tag;
            Cursor old = this.owner.Cursor;
            this.owner.Cursor = Cursors.WaitCursor;
            string result;
            try
            {
                result = this.provider.ExecuteCallback(label.CallbackCode, field.Text.Trim());
            }
            finally
            {
                this.owner.Cursor = old;
            }

            foreach (Control input in this.inputs)
            {
                AiGuiLabel target = (AiGuiLabel)input.Tag;
                if (target.ReceiverCode != label.CallbackCode || !(input is ComboBox combo))
                {
                    continue;
                }

                string current = combo.Text;
                combo.Items.Clear();
                target.PickListValues = new List<string>();
                foreach (string value in result.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    combo.Items.Add(value);
                    target.PickListValues.Add(value);
                }

                combo.Text = current;
            }
        }
    }
}
