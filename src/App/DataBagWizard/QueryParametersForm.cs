/*
 * Lets the user enter a value and pick a data type family for each query parameter, then writes
 * the results back into the QueryParameter objects the caller passed in. ShowForParameters fills
 * the list, and each list item's tag is the live QueryParameter, so the event handlers change the
 * caller's objects directly. Typing in the value box guesses a family, and ApplyValue turns the
 * text into DisplayName. OK stays disabled while any parameter has an empty DisplayName.
 * savedParameters holds edits made in earlier showings of the same form instance, so they are
 * restored when a parameter with the same name appears again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Logic;
using App.Connections;
using App.Core;
using Controls;

namespace App.DataBagWizard
{
    public class QueryParametersForm : Form
    {
        /// <summary>
        /// Keyed by the list item's text, which is the parameter's ParamName. It lives as long as
        /// the form instance, so it carries values across repeated ShowForParameters calls.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, QueryParameter> savedParameters = new System.Collections.Generic.Dictionary<string, QueryParameter>();

        private BorderedPanel bottomPanel;
        private TransparentImageButton okButton;
        private TransparentImageButton cancelButton;
        private ImageListBox parameterNames;
        private Label lblDescription;
        private Label lblBody;
        private TextBox valueText;
        private Label lblDataType;
        private ImageComboBox dataTypeFamily;

        private System.ComponentModel.IContainer components = null;

        public QueryParametersForm()
        {
            InitializeComponent();
            Text_();
            parameterNames.Images = ImageCatalog.A().a();
            parameterNames.replaceUnderscores = true;
            Init();
            valueText.KeyUp += Text_KeyUp;
            valueText.LostFocus += Text_LostFocus;
            parameterNames.SelectedIndexChanged += LV_SelectedIndexChanged;
            okButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awU);
            cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            dataTypeFamily.SelectedIndexChanged += DataTypeFamily_SelectedIndexChanged;

            // Lets Escape close the dialog through the Cancel button.
            CancelButton = cancelButton;
        }

        private void Init()
        {
            // The combo item order (String, Raw, DTime) gives the indices 0, 1 and 2 that
            // SelectFamily and ApplyValue rely on.
            dataTypeFamily.DropDownStyle = ComboBoxStyle.DropDownList;
            dataTypeFamily.Images = ImageCatalog.A().a();
            dataTypeFamily.Items.Add(new ListItem("Unquoted string", 130, (object)"String"));
            dataTypeFamily.Items.Add(new ListItem("Non-string value", 130, (object)"Raw"));
            dataTypeFamily.Items.Add(new ListItem("DateTime", 130, (object)"DTime"));
        }

        /// <summary>
        /// Returns true only when the dialog closes through OK, whose designer DialogResult is OK.
        /// The parameters have been changed in place either way.
        /// </summary>
        internal bool ShowForParameters(IWin32Window iWin32Window, List<QueryParameter> readOnlyBindings)
        {
            LoadParameters(readOnlyBindings);
            UpdateOkButton();
            return ShowDialog(iWin32Window) == DialogResult.OK;
        }

        /// <summary>
        /// OK is enabled only when no listed parameter has a null or empty DisplayName. An empty
        /// list leaves it enabled.
        /// </summary>
        private void UpdateOkButton()
        {
            bool value = true;
            foreach (var item in parameterNames.Items)
            {
                var dr = item as ListItem;
                if (dr != null)
                {
                    var binding = dr.GetTag() as QueryParameter;
                    if (binding != null)
                    {
                        if (string.IsNullOrEmpty(binding.DisplayName))
                        {
                            value = false;
                            break;
                        }
                    }
                }
            }
            okButton.Enabled = value;
        }

        /// <summary>
        /// If readonlyBindings is null, the current bindings are saved but the list is not rebuilt.
        /// For each incoming parameter whose name was seen before, CopyFrom restores the earlier
        /// state into it before the list is rebuilt.
        /// </summary>
        private void LoadParameters(List<QueryParameter> readonlyBindings)
        {
            //save whatever in the binding list goes before the list is reset
            //this is to preserve any alterations to the parameter values
            foreach (ListItem dr in parameterNames.Items)
            {
                var binding = dr.GetTag() as QueryParameter;
                if (binding != null)
                {
                    savedParameters[dr.Text] = binding;
                }
            }
            if (readonlyBindings == null) return;
            foreach (var item in readonlyBindings)
            {
                QueryParameter binding;
                if (savedParameters.TryGetValue(item.ParamName, out binding))
                {
                    item.CopyFrom(binding);
                }
            }
            parameterNames.Items.Clear();
            foreach (var variable in readonlyBindings)
            {
                var listbinding = new ListItem(variable.ParamName, 241, variable);
                parameterNames.Items.Add(listbinding);
            }
            if (parameterNames.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, so LV_SelectedIndexChanged fills
                // the value box for the first parameter.
                parameterNames.SelectedIndex = 0;
                var dr = parameterNames.Items[0] as ListItem;
                if (dr != null)
                {
                    var binding = dr.GetTag() as QueryParameter;
                    if (binding != null)
                    {
                        SelectFamily(binding);
                    }
                }
            }
        }

        // Handles DataTypeFamily.SelectedIndexChanged
        private void DataTypeFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectFamily changes the selected index from code, which also raises this event. The
            // focus check ensures that only a change the user makes in the combo re-applies the
            // value.
            if (!dataTypeFamily.Focused) return;
            var dr = parameterNames.SelectedItem as ListItem;
            if (dr == null) return;
            var binding = dr.GetTag() as QueryParameter;
            if (binding != null)
            {
                ApplyValue(binding);
            }
            UpdateOkButton();
        }

        // Handles Text.KeyUp
        private void Text_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter saves the text and moves to the next parameter, or to OK after the last one.
            // It does not recompute DisplayName.
            if (e.KeyCode == Keys.Return)
            {
                StoreBaseName();
                if (parameterNames.SelectedIndex < parameterNames.Items.Count - 1)
                {
                    parameterNames.SelectedIndex++;
                }
                else okButton.Focus();
            }
            else
            {
                var dr = parameterNames.SelectedItem as ListItem;
                if (dr == null) return;
                var binding = dr.GetTag() as QueryParameter;
                if (binding != null)
                {
                    // Any other key re-guesses the family from the text. ApplyValue is called
                    // explicitly here because the focus guard stops the combo handler while the
                    // text box has focus.
                    binding.DataFamily = DBDataType.GuessFamily(valueText.Text);
                    SelectFamily(binding);
                    ApplyValue(binding);
                }
                UpdateOkButton();
            }
        }

        // Handles ParameterNames.SelectedIndexChanged
        private void LV_SelectedIndexChanged(object sender, EventArgs e)
        {
            var dr = parameterNames.SelectedItem as ListItem;
            if (dr == null) return;
            var binding = dr.GetTag() as QueryParameter;
            if (binding != null)
            {
                // Shows the raw text (BaseName), not the formatted DisplayName.
                valueText.Text = binding.BaseName;
                SelectFamily(binding);
            }
        }

        // Handles Text.LostFocus
        private void Text_LostFocus(object sender, EventArgs e)
        {
            StoreBaseName();
        }

        /// <summary>
        /// Maps DtfDateTime to 2 and DtfInteger to 1. Every other family falls back to 0, the
        /// quoted string entry.
        /// </summary>
        private void SelectFamily(QueryParameter binding)
        {
            if (binding.DataFamily == DataTypeFamily.DtfDateTime)
            {
                dataTypeFamily.SelectedIndex = 2;
            }
            else if (binding.DataFamily == DataTypeFamily.DtfInteger)
            {
                dataTypeFamily.SelectedIndex = 1;
            }
            else
            {
                dataTypeFamily.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// DisplayName depends on the selected combo index. For example, the text abc gives 'abc'
        /// at index 0 and abc at index 1. At index 2 the text goes through FileHelper.B.
        /// </summary>
        private void ApplyValue(QueryParameter binding)
        {
            binding.BaseName = valueText.Text;
            if (dataTypeFamily.SelectedIndex == 2)
            {
                string ms = FileHelper.B(valueText.Text, 0);
                binding.DisplayName = ms;
            }
            else if (dataTypeFamily.SelectedIndex == 1)
            {
                binding.DisplayName = valueText.Text;
            }
            else
            {
                binding.DisplayName = "'" + valueText.Text + "'";
            }
        }

        /// <summary>
        /// Updates only BaseName and leaves DisplayName as it was last applied.
        /// </summary>
        private void StoreBaseName()
        {
            var dr = parameterNames.SelectedItem as ListItem;
            if (dr == null) return;
            var binding = dr.GetTag() as QueryParameter;
            if (binding != null)
            {
                binding.BaseName = valueText.Text;
            }
        }

        private void Text_()
        {
            okButton.Text = WinSQL.Properties.Strings.Ok;
            cancelButton.Text = WinSQL.Properties.Strings.Cancel;
            lblBody.Text = WinSQL.Properties.Strings.ParameterValue;
            lblDataType.Text = WinSQL.Properties.Strings.DataTypeFamily;
            Text = WinSQL.Properties.Strings.QueryParameters;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The OK button's DialogResult of OK is what closes the dialog on a
        /// click.
        /// </summary>
        private void InitializeComponent()
        {
            bottomPanel = new BorderedPanel();
            okButton = new TransparentImageButton();
            cancelButton = new TransparentImageButton();
            parameterNames = new ImageListBox();
            lblDescription = new Label();
            lblBody = new Label();
            valueText = new TextBox();
            lblDataType = new Label();
            dataTypeFamily = new ImageComboBox();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // BottomPanel
            // 
            bottomPanel.Controls.Add(okButton);
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 242);
            bottomPanel.Name = "BottomPanel";
            bottomPanel.Size = new Size(377, 52);
            bottomPanel.TabIndex = 0;
            // 
            // OkButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.ImageAlign = ContentAlignment.MiddleLeft;
            okButton.Location = new Point(270, 12);
            okButton.Name = "Ok";
            okButton.Size = new Size(95, 28);
            okButton.TabIndex = 3;
            okButton.Text = "&Ok";
            okButton.TransparentColor = Color.White;
            okButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            cancelButton.Location = new Point(22, 12);
            cancelButton.Name = "Cancel";
            cancelButton.Size = new Size(95, 28);
            cancelButton.TabIndex = 4;
            cancelButton.Text = "&Cancel";
            cancelButton.TransparentColor = Color.White;
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // ParameterNames
            // 
            parameterNames.ToggleOnDoubleClick = false;
            parameterNames.Dock = DockStyle.Left;
            parameterNames.DrawMode = DrawMode.OwnerDrawFixed;
            parameterNames.FormattingEnabled = true;
            parameterNames.Images = null;
            parameterNames.Location = new Point(0, 0);
            parameterNames.Name = "ParameterNames";
            parameterNames.Size = new Size(192, 242);
            parameterNames.TabIndex = 5;
            // 
            // lblDescription
            // 
            lblDescription.Location = new Point(199, 13);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(172, 64);
            lblDescription.TabIndex = 2;
            lblDescription.Text = "Specify the values that will be associated with each parameter.";
            // 
            // lblBody
            // 
            lblBody.AutoSize = true;
            lblBody.Location = new Point(199, 112);
            lblBody.Name = "lblBody";
            lblBody.Size = new Size(88, 13);
            lblBody.TabIndex = 3;
            lblBody.Text = "Parameter &value:";
            // 
            // Text
            // 
            valueText.Location = new Point(202, 129);
            valueText.Name = "Text";
            valueText.Size = new Size(163, 20);
            valueText.TabIndex = 0;
            // 
            // lblDataType
            // 
            lblDataType.AutoSize = true;
            lblDataType.Location = new Point(199, 172);
            lblDataType.Name = "lblDataType";
            lblDataType.Size = new Size(85, 13);
            lblDataType.TabIndex = 5;
            lblDataType.Text = "&Data type family:";
            // 
            // DataTypeFamily
            // 
            dataTypeFamily.DrawMode = DrawMode.OwnerDrawFixed;
            dataTypeFamily.FormattingEnabled = true;
            dataTypeFamily.Images = null;
            dataTypeFamily.Location = new Point(202, 189);
            dataTypeFamily.Name = "DataTypeFamily";
            dataTypeFamily.Size = new Size(163, 21);
            dataTypeFamily.TabIndex = 1;
            // 
            // QueryParameters
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(377, 294);
            Controls.Add(dataTypeFamily);
            Controls.Add(lblDataType);
            Controls.Add(valueText);
            Controls.Add(lblBody);
            Controls.Add(lblDescription);
            Controls.Add(parameterNames);
            Controls.Add(bottomPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "QueryParameters";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Parameters";
            bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
