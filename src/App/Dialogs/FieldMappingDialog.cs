/*
 * Lets the user enter a value and choose a type for each query parameter in a modal dialog.
 * ShowFor rebuilds the parameter list, carrying over data from same-named parameters the list held
 * before. OK is enabled only while every parameter has a value, and ShowFor returns true when the
 * dialog ends with OK. Picking a list entry loads its default value and sets the type from its
 * family; typing reparses the family, resets the type and rewrites the value; choosing a type by
 * hand rewrites the value too. Type entry 2 formats the value as a date, 1 keeps it as typed and 0
 * wraps it in the GetString696 text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Logic;
using App;
using App.Sessions;
using Localization;

namespace App.Dialogs
{
    public class FieldMappingDialog : Form
    {
        private ToolPanel buttonPanel;
        private TransparentImageButton okButton;
        private TransparentImageButton cancelButton;
        private FieldList fieldList;
        private Label hintLabel;
        private Label valueLabel;
        private TextBox valueTextBox;
        private Label typeLabel;
        private ImageComboBox typeComboBox;
        /// <summary>
        /// Parameters from earlier lists, keyed by item text; a later item with the same text
        /// overwrites the earlier one.
        /// </summary>
        private readonly Dictionary<string, QueryParam> knownParams = new Dictionary<string, QueryParam>();
        private System.ComponentModel.IContainer components = null;

        public FieldMappingDialog()
        {
            InitializeComponent();
            fieldList.SetImageList(ImageCatalog.GetInstance().GetImageList());
            fieldList.ShowImages = true;
            InitTypeList();
            valueTextBox.KeyUp += new KeyEventHandler(OnValueKeyUp);
            valueTextBox.LostFocus += new EventHandler(OnValueLostFocus);
            fieldList.SelectedIndexChanged += new EventHandler(OnFieldSelected);
            okButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Ok);
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Cancel);
            typeComboBox.SelectedIndexChanged += new EventHandler(OnTypeChanged);
            CancelButton = cancelButton;
        }

        /// <summary>
        /// SelectType and ApplyValue refer to these entries by position, so their order must stay:
        /// 0 for other families, 1 for integer, 2 for date and time.
        /// </summary>
        private void InitTypeList()
        {
            typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeComboBox.ItemImages = ImageCatalog.GetInstance().GetImageList();
            typeComboBox.Items.Add(new FieldListItem(StringTable.GetString690( ), 130, StringTable.GetString691()));
            typeComboBox.Items.Add(new FieldListItem(StringTable.GetString692( ), 130, StringTable.GetString693()));
            typeComboBox.Items.Add(new FieldListItem(StringTable.GetString694( ), 130, StringTable.GetString695()));
        }

        internal bool ShowFor(IWin32Window owner, List<QueryParam> queryParams)
        {
            LoadParams(queryParams);
            UpdateOkButton();
            return (ShowDialog(owner) == DialogResult.OK);
        }

        /// <summary>
        /// OK is disabled as soon as any tagged parameter has a null or empty Value; an empty list,
        /// or items without a QueryParam tag, leave it enabled.
        /// </summary>
        private void UpdateOkButton()
        {
            bool flag = true;
            foreach (object obj2 in fieldList.Items)
            {
                FieldListItem item = obj2 as FieldListItem;
                if (item != null)
                {
                    QueryParam tag = item.GetTag() as QueryParam;
                    if (tag != null)
                    {
                        if (string.IsNullOrEmpty(tag.Value( )))
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }
            okButton.Enabled = flag;
        }

        private void LoadParams(List<QueryParam> queryParams)
        {
            // Harvests the parameters the list shows now, before they are replaced below.
            foreach (FieldListItem item in fieldList.Items)
            {
                QueryParam tag = item.GetTag( ) as QueryParam;
                if (tag != null)
                {
                    if (knownParams.ContainsKey( item.GetText( ) ))
                    {
                        knownParams[ item.GetText( ) ] = tag;
                    }
                    else
                    {
                        knownParams.Add( item.GetText( ), tag );
                    }
                }
            }
            // With null input the cache is still refreshed, but the list is left as it was.
            if (queryParams == null)
            {
                return;
            }
            foreach (QueryParam column in queryParams)
            {
                QueryParam column2;
                // Example: a parameter named id that was filled in during an earlier call takes
                // over the cached parameter's data through CopyFrom.
                if (knownParams.TryGetValue( column.Name, out column2 ))
                {
                    column.CopyFrom (column2);
                }
            }
            // Rebuilds the list in input order, each item tagged with its parameter and shown with
            // image 241.
            fieldList.Items.Clear();
            foreach (QueryParam column3 in queryParams)
            {
                FieldListItem newItem = new FieldListItem(column3.Name, 241, column3);
                fieldList.Items.Add(newItem);
            }
            if (fieldList.Items.Count > 0)
            {
                fieldList.SelectedIndex = 0;
                FieldListItem firstItem = fieldList.Items[0] as FieldListItem;
                if (firstItem != null)
                {
                    QueryParam tag2 = firstItem.GetTag() as QueryParam;
                    if (tag2 != null)
                    {
                        SelectType(tag2);
                    }
                }
            }
        }

        private void OnTypeChanged(object sender, EventArgs e)
        {
            // SelectType changes the combo from code without giving it focus, so this guard keeps
            // those changes from rewriting the value; only a choice made in the combo reaches
            // ApplyValue.
            if ( !typeComboBox.Focused )
            {
                return;
            }
            FieldListItem selectedItem = fieldList.SelectedItem as FieldListItem;
            if (selectedItem == null)
            {
                return;
            }
            QueryParam tag = selectedItem.GetTag( ) as QueryParam;
            if (tag != null)
            {
                ApplyValue( tag );
            }
            UpdateOkButton();
        }

        private void OnValueKeyUp(object sender, KeyEventArgs e)
        {
            // Return saves the default and moves to the next parameter, or to OK on the last one,
            // without reparsing the family.
            if (e.KeyCode == Keys.Return)
            {
                StoreDefaultValue();
                if (fieldList.SelectedIndex < (fieldList.Items.Count - 1))
                {
                    fieldList.SelectedIndex++;
                }
                else
                {
                    okButton.Focus();
                }
            }
            else
            {
                FieldListItem selectedItem = fieldList.SelectedItem as FieldListItem;
                if (selectedItem == null)
                {
                    return;
                }
                QueryParam tag = selectedItem.GetTag() as QueryParam;
                if (tag != null)
                {
                    // Every other key reparses the family from the whole text, resyncs the type
                    // entry and rewrites the value, so the value tracks each keystroke.
                    tag.Family = ColumnDefinition.ParseTypeFamily( valueTextBox.Text );
                    SelectType(tag);
                    ApplyValue(tag);
                }
                UpdateOkButton();
            }
        }

        private void OnFieldSelected(object sender, EventArgs e)
        {
            FieldListItem selectedItem = fieldList.SelectedItem as FieldListItem;
            if (selectedItem == null)
            {
                return;
            }
            QueryParam tag = selectedItem.GetTag() as QueryParam;
            if (tag != null)
            {
                // Only the default and the type are loaded; the stored value is left untouched
                // until the text or type changes.
                valueTextBox.Text = tag.DefaultValue();
                SelectType(tag);
            }
        }

        private void OnValueLostFocus(object sender, EventArgs e)
        {
            StoreDefaultValue();
        }

        /// <summary>
        /// DateTime gives entry 2, Integer entry 1, and any other family entry 0.
        /// </summary>
        private void SelectType(QueryParam param)
        {
            if (param.Family == DataTypeFamily.DtfDateTime)
            {
                typeComboBox.SelectedIndex = 2;
            }
            else if (param.Family == DataTypeFamily.DtfInteger)
            {
                typeComboBox.SelectedIndex = 1;
            }
            else
            {
                typeComboBox.SelectedIndex = 0;
            }
        }

        private void ApplyValue(QueryParam param)
        {
            // The default always keeps the raw text, while the stored value depends on the type
            // entry.
            param.SetDefaultValue( valueTextBox.Text );
            if (typeComboBox.SelectedIndex == 2)
            {
                string str = Serializer.FormatDate(valueTextBox.Text, 0);
                param.SetValue( str );
            }
            else if (typeComboBox.SelectedIndex == 1)
            {
                param.SetValue( valueTextBox.Text );
            }
            else
            {
                // Entry 0, or no selection, wraps the text on both sides: for text abc and s as
                // the GetString696 string, the value is s + abc + s.
                param.SetValue( StringTable.GetString696() + valueTextBox.Text + StringTable.GetString696() );
            }
        }

        /// <summary>
        /// Writes the text into the selected parameter's default only; does nothing when no item is
        /// selected or the item has no QueryParam tag.
        /// </summary>
        private void StoreDefaultValue()
        {
            FieldListItem selectedItem = fieldList.SelectedItem as FieldListItem;
            if (selectedItem == null)
            {                
                return;
            }
            QueryParam tag = selectedItem.GetTag() as QueryParam;
            if (tag != null)
            {
                tag.SetDefaultValue( valueTextBox.Text );
            }            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            buttonPanel = new ToolPanel();
            okButton = new TransparentImageButton();
            cancelButton = new TransparentImageButton();
            fieldList = new FieldList();
            hintLabel = new Label();
            valueLabel = new Label();
            valueTextBox = new TextBox();
            typeLabel = new Label();
            typeComboBox = new ImageComboBox();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new Point(0, 242);
            buttonPanel.Name = StringTable.GetString17();
            buttonPanel.Size = new Size(377, 52);
            buttonPanel.TabIndex = 0;
            okButton.DialogResult = DialogResult.OK;
            okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            okButton.Location = new Point(270, 12);
            okButton.Name = StringTable.GetString18();
            okButton.Size = new Size(95, 28);
            okButton.TabIndex = 3;
            okButton.Text = StringTable.GetString19();
            okButton.TransparentColor = Color.White;
            okButton.UseVisualStyleBackColor = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.Location = new Point(22, 12);
            cancelButton.Name = StringTable.GetString33();
            cancelButton.Size = new Size(95, 28);
            cancelButton.TabIndex = 4;
            cancelButton.Text = StringTable.GetString34();
            cancelButton.TransparentColor = Color.White;
            cancelButton.UseVisualStyleBackColor = true;
            fieldList.SetEditable(false);
            fieldList.Dock = DockStyle.Left;
            fieldList.DrawMode = DrawMode.OwnerDrawFixed;
            fieldList.FormattingEnabled = true;
            fieldList.SetImageList(null);
            fieldList.Location = new Point(0, 0);
            fieldList.Name = StringTable.GetString697();
            fieldList.Size = new Size(192, 242);
            fieldList.TabIndex = 5;
            hintLabel.Location = new Point(199, 13);
            hintLabel.Name = StringTable.GetString15();
            hintLabel.Size = new Size(172, 64);
            hintLabel.TabIndex = 2;
            hintLabel.Text = StringTable.GetString698();
            valueLabel.AutoSize = true;
            valueLabel.Location = new Point(199, 112);
            valueLabel.Name = StringTable.GetString13();
            valueLabel.Size = new Size(88, 13);
            valueLabel.TabIndex = 3;
            valueLabel.Text = StringTable.GetString699();
            valueTextBox.Location = new Point(202, 129);
            valueTextBox.Name = StringTable.GetString700();
            valueTextBox.Size = new Size(163, 20);
            valueTextBox.TabIndex = 0;
            typeLabel.AutoSize = true;
            typeLabel.Location = new Point(199, 172);
            typeLabel.Name = StringTable.GetString10();
            typeLabel.Size = new Size(85, 13);
            typeLabel.TabIndex = 5;
            typeLabel.Text = StringTable.GetString701();
            typeComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            typeComboBox.FormattingEnabled = true;
            typeComboBox.ItemImages = null;
            typeComboBox.Location = new Point(202, 189);
            typeComboBox.Name = StringTable.GetString702();
            typeComboBox.Size = new Size(163, 21);
            typeComboBox.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(377, 294);
            Controls.Add(typeComboBox);
            Controls.Add(typeLabel);
            Controls.Add(valueTextBox);
            Controls.Add(valueLabel);
            Controls.Add(hintLabel);
            Controls.Add(fieldList);
            Controls.Add(buttonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = StringTable.GetString703();
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.GetString704();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
