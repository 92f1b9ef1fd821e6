/*
 * Lets the user view and reassign menu keyboard shortcuts and keeps them in a per-user text file.
 * LoadMenu must run first. It stores the MenuStrip that later conflict checks and saves walk,
 * clears the shortcuts and reapplies each saved line through ApplyShortcutLine. ShowShortcutEditor
 * mirrors the menu in a tree. A key released on a selected leaf becomes KeysConverter text, is
 * checked by IsShortcutRejected and is written straight onto the live menu item. After the modal
 * dialog closes with a change, SaveShortcuts rewrites the file from the menu's current leaf
 * shortcuts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Core;
using Dialogs;


namespace Controls
{
    public class ShortcutCustomizer : Form
    {
        #region "Confirmations"

        /// <summary>
        /// Conflict messages come in pairs. With the overwrite box unchecked, the in-use warning
        /// goes with the no-change result. With it checked, the was-in-use warning goes with the
        /// discarded result.
        /// </summary>
        readonly string warningInUseText = WinSQL.Properties.Strings.WarningShortCutAlreadyInUseBy;
        readonly string wasInUseText = WinSQL.Properties.Strings.ShortCutWasInUseBy;
        readonly string noChangeText = WinSQL.Properties.Strings.NoChangeWasMade;
        readonly string discardedText = WinSQL.Properties.Strings.WhichWasDiscarded;
        #endregion
        #region "Privates"
        /// <summary>
        /// Set by any accepted key assignment and reset on each ShowShortcutEditor call. It alone
        /// decides whether the file is rewritten after the dialog closes.
        /// </summary>
        bool modified = false;
        /// <summary>
        /// Null until LoadMenu runs. Conflict lookups and SaveShortcuts walk its Items, so LoadMenu
        /// has to come before the editor is used.
        /// </summary>
        MenuStrip menuStrip;
        /// <summary>
        /// Null when the selected node carries no ToolStripMenuItem. Key handling ignores null and
        /// items with submenus.
        /// </summary>
        ToolStripMenuItem selectedItem;
        #endregion
        #region "Constructors"
        public ShortcutCustomizer()
        {
            InitializeComponent();
            ApplyLocalization();
            // As CancelButton, Close also answers Escape. Changes are already on the menu items by
            // then, so the dialog result never undoes them.
            closeButton.DialogResult = DialogResult.OK;
            CancelButton = closeButton;
        }
        #endregion
        #region "Privates"

        /// <summary>
        /// Writes one line per leaf that has a shortcut, recursing with the parent texts as prefix.
        /// Edit &gt; Find gets prefix "Edit: ", which CleanText trims to "Edit:", giving "Edit:Find
        /// = Ctrl+F". Items with submenus never get a line of their own.
        /// </summary>
        void AppendShortcuts(ToolStripItemCollection items, StringBuilder builder, string prefix = "")
        {
            if (!string.IsNullOrEmpty(prefix))
            {
                prefix += ": ";
            }
            foreach (object i in items)
            {
                ToolStripMenuItem menuItem = i as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (menuItem.HasDropDownItems)
                {
                    AppendShortcuts(menuItem.DropDownItems, builder, prefix + menuItem.Text);
                    continue;
                }
                if (menuItem.ShortcutKeys == Keys.None)
                {
                    continue;
                }
                // Both parts go through CleanText so they match what ApplyShortcutLine compares
                // against when loading.
                builder.Append(CleanText(prefix))
                    .Append(CleanText(menuItem.Text))
                    .Append(" = ")
                    .Append(KeysToString(menuItem.ShortcutKeys))
                    .Append(Logger.NewLine);
            }
        }
        /// <summary>
        /// Tags each node with its ToolStripMenuItem so selection can reach it. An item whose raw
        /// Text, ampersands included, is in excluded is dropped together with its whole submenu. A
        /// null parent adds the node at the root.
        /// </summary>
        void FillTree(ToolStripItemCollection items, TreeNode parent, List<string> excluded)
        {
            foreach (object i in items)
            {
                ToolStripMenuItem menuItem = i as ToolStripMenuItem;
                if (menuItem == null || excluded.Contains(menuItem.Text))
                {
                    continue;
                }
                TreeNode node = new TreeNode(CleanText(menuItem.Text), 27, 58);
                if (parent == null)
                {
                    menuTree.Nodes.Add(node);
                }
                else
                {
                    parent.Nodes.Add(node);
                }
                node.Tag = menuItem;
                if (menuItem.HasDropDownItems)
                {
                    FillTree(menuItem.DropDownItems, node, excluded);
                }
            }
        }
        /// <summary>
        /// A missing file returns early and leaves the menu's shortcuts as they are. A readable
        /// file first clears every shortcut, so items not named in it end up with none. Unmatched
        /// lines are skipped, and exceptions are logged, not thrown.
        /// </summary>
        public void LoadMenu(MenuStrip menu)
        {
            menuStrip = menu;
            try
            {
                string path = GetSettingsPath();
                if (!File.Exists(path))
                {
                    return;
                }
                List<string> lines = FileHelper.ReadLines(GetSettingsPath(), -1);
                // A null list is only logged and the menu keeps its shortcuts; clearing happens
                // only after a successful read.
                if (lines == null)
                {
                    Logger.Log(Logger.LogLevel.Error2, WinSQL.Properties.Strings.UnableToReadKeyboardSettings);
                }
                else
                {
                    ClearShortcuts(menuStrip.Items);
                    foreach (string i in lines)
                    {
                        ApplyShortcutLine(i, menuStrip.Items);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, WinSQL.Properties.Strings.OpenKeyboardSettings + ex.Message);
            }
        }
        /// <summary>
        /// Returns true when the shortcut must not be assigned: it doesn't parse, or another item
        /// uses it and overwrite is unchecked. With overwrite checked, the other item's shortcut is
        /// cleared at once and false lets the caller assign. The selected item counts as an owner
        /// too, so retyping its own shortcut shows the conflict labels.
        /// </summary>
        bool IsShortcutRejected(string shortcut)
        {
            ShowConflict(false);
            Keys keys = ParseKeys(shortcut);
            if (keys == Keys.None)
            {
                return true;
            }
            ToolStripMenuItem owner = FindByShortcut(menuStrip.Items, keys);
            if (owner == null)
            {
                return false;
            }
            if (overwriteCheckBox.Checked)
            {
                warningLabel.Text = wasInUseText;
                resultLabel.Text = discardedText;
                owner.ShortcutKeys = Keys.None;
            }
            else
            {
                warningLabel.Text = warningInUseText;
                resultLabel.Text = noChangeText;
            }
            // Only one parent level is shown, so an item under File > Recent appears as "Recent /
            // Item".
            conflictLabel.Text = owner.OwnerItem != null ?  $@"{owner.OwnerItem.Text} / {owner.Text}" : owner.Text;
            ShowConflict(true);
            return !overwriteCheckBox.Checked;
        }
        /// <summary>
        /// The tree is built only while empty, so later calls keep the nodes, and the exclusions,
        /// of the first call. Saving runs after ShowDialog returns, whatever the dialog result.
        /// </summary>
        public void ShowShortcutEditor(ToolStripItemCollection items, List<string> excluded)
        {
            menuTree.ImageList = ImageCatalog.GetInstance().GetImageList();
            menuTree.AfterSelect += OnTreeAfterSelect;
            menuTree.KeyUp += OnTreeKeyUp;
            hintLabel.Text = WinSQL.Properties.Strings.SelectAMenuItemFromTheRightAndTypeAShortcutForExam;
            warningLabel.Visible = false;
            conflictLabel.Visible = false;
            shortcutLabel.Text = "";
            resultLabel.Visible = false;
            statusLabel.Text = "";
            modified = false;
            ShowConflict(false);
            if (menuTree.Nodes.Count == 0)
            {
                FillTree(items, null, excluded);
            }
            ShowDialog(MainForm.GetInstance());
            if (modified)
            {
                SaveShortcuts();
            }
        }
        /// <summary>
        /// Drops every '&amp;' and '.' and trims the ends: "&amp;Save As..." becomes "Save As".
        /// Tree captions and saved names both use it.
        /// </summary>
        string CleanText(string text)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char i in text)
            {
                if (i == '&' || i == '.')
                {
                    continue;
                }
                builder.Append(i);
            }
            return builder.ToString().Trim();
        }
        /// <summary>
        /// Loading and saving share this one path.
        /// </summary>
        string GetSettingsPath()
        {
            return System.IO.Path.Combine(FileHelper.GetUserDataFolder(), "keyboard.txt");
        }
        /// <summary>
        /// Builds KeysConverter text from the released key: "Alt+", "Ctrl+", "Shift+", then a
        /// letter or "Fn". Ctrl+Shift+K gives "Ctrl+Shift+K"; Alt+F5 gives "Alt+F5". Only F1-F24 and A-Z
        /// assign anything; submenu parents are ignored.
        /// </summary>
        void OnTreeKeyUp(object sender, KeyEventArgs e)
        {
            // Submenu parents get nothing, since AppendShortcuts would never save their shortcut.
            if (selectedItem == null || selectedItem.HasDropDownItems)
            {
                return;
            }
            string modifiers = "";
            if (e.Alt)
            {
                modifiers += "Alt+";
            }
            if (e.Control)
            {
                modifiers += "Ctrl+";
            }
            if (e.Shift)
            {
                modifiers += "Shift+";
            }
            try
            {
                if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24) // F1 - F24
                {
                    // F-key number from its offset to F1: F5 gives 5.
                    string shortcut = modifiers + "F" + ((int)e.KeyCode - (int)Keys.F1 + 1);
                    // Only an accepted shortcut reaches the label, the item and the modified flag.
                    if (!IsShortcutRejected(shortcut))
                    {
                        shortcutLabel.Text = shortcut;
                        selectedItem.ShortcutKeys = ParseKeys(shortcut);
                        modified = true;
                        statusLabel.Text = WinSQL.Properties.Strings.ValuesModifiedAndSaved;
                    }
                    return;
                }
                if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) // A - Z
                {
                    string shortcut = modifiers + e.KeyCode;
                    if (!IsShortcutRejected(shortcut))
                    {
                        shortcutLabel.Text = shortcut;
                        selectedItem.ShortcutKeys = ParseKeys(shortcut);
                        modified = true;
                        statusLabel.Text = WinSQL.Properties.Strings.ValuesModifiedAndSaved;
                    }
                    return;
                }
                // Delete only blanks the displayed text. The item's ShortcutKeys and the modified
                // flag stay as they are.
                if (e.KeyCode == Keys.Delete)
                {
                    shortcutLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, WinSQL.Properties.Strings.Cannotinterpretkeyexpression + ex.Message);
            }
        }
        /// <summary>
        /// Any earlier conflict display is hidden before the new selection's shortcut is shown.
        /// </summary>
        void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowConflict(false);
            selectedItem = e.Node.Tag as ToolStripMenuItem;
            if (selectedItem == null)
            {
                return;
            }
            shortcutLabel.Text = (selectedItem.ShortcutKeys == Keys.None) ? "" : KeysToString(selectedItem.ShortcutKeys);
        }
        /// <summary>
        /// A conversion failure is logged and gives an empty string.
        /// </summary>
        string KeysToString(Keys keys)
        {
            try
            {
                KeysConverter converter = new KeysConverter();
                return converter.ConvertToString(keys);
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, WinSQL.Properties.Strings.CannotConvertShortcutKeysToString + ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Clears items at every depth, parents included, so reapplied lines start from a blank
        /// menu.
        /// </summary>
        void ClearShortcuts(ToolStripItemCollection items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                ToolStripMenuItem menuItem = items[i] as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (menuItem.HasDropDownItems)
                {
                    ClearShortcuts(menuItem.DropDownItems);
                }
                menuItem.ShortcutKeys = Keys.None;
            }
        }
        /// <summary>
        /// Rebuilds the whole file from the menu, so cleared or overwritten shortcuts drop out of
        /// it.
        /// </summary>
        void SaveShortcuts()
        {
            StringBuilder builder = new StringBuilder();
            AppendShortcuts(menuStrip.Items, builder, "");
            FileHelper.WriteText(builder.ToString(), GetSettingsPath(), false);
        }
        /// <summary>
        /// Text before the first colon names a submenu parent, and the rest recurses into that
        /// parent's items. A line with no colon, or a leading one, is a leaf "Name = Keys" entry.
        /// Returns the item that got the shortcut, or null when nothing matched.
        /// </summary>
        ToolStripMenuItem ApplyShortcutLine(string line, ToolStripItemCollection items)
        {
            // The saved prefix went through CleanText, which trims the space after its last colon.
            int i = line.IndexOf(':');
            if (i > 0)
            {
                // For "File:Recent:Open = Ctrl+O", this pass takes "File". The recursion takes
                // "Recent" from "Recent:Open = Ctrl+O", and the last pass sets Open.
                string parentName = line.Substring(0, i).Trim();
                if (!string.IsNullOrEmpty(parentName))
                {
                    for (int index = 0; index < items.Count; index++)
                    {
                        ToolStripMenuItem parent = items[index] as ToolStripMenuItem;
                        if (parent == null || !parent.HasDropDownItems)
                        {
                            continue;
                        }
                        bool matches = CleanText(parent.Text).Equals(parentName, StringComparison.OrdinalIgnoreCase);
                        if (!matches)
                        {
                            // Fallback for a caption mismatch: the saved name is looked up in
                            // ReplacementTable and compared with the item's Name, ignoring case.
                            matches = ReplacementTable.TryGetReplacement(parentName, out string replacement) && parent.Name.Equals(replacement, StringComparison.OrdinalIgnoreCase);
                        }
                        if (matches)
                        {
                            // The first matching parent wins, even if the rest of the line then
                            // matches nothing under it.
                            return ApplyShortcutLine(line.Substring(i + 1), parent.DropDownItems);
                        }
                    }
                }
            }
            else
            {
                int i2 = line.IndexOf('=');
                if (i2 > 0)
                {
                    // "Open = Ctrl+O" gives "Open" and "Ctrl+O". An empty side ignores the line.
                    string itemName = line.Substring(0, i2).Trim();
                    string shortcut = line.Substring(i2 + 1).Trim();
                    if (!string.IsNullOrEmpty(itemName) && !string.IsNullOrEmpty(shortcut))
                    {
                        for (int index = 0; index < items.Count; index++)
                        {
                            ToolStripMenuItem menuItem = items[index] as ToolStripMenuItem;
                            if (menuItem == null)
                            {
                                continue;
                            }
                            bool matches = CleanText(menuItem.Text).Equals(itemName, StringComparison.OrdinalIgnoreCase);
                            if (!matches)
                            {
                                matches = ReplacementTable.TryGetReplacement(itemName, out string replacement) && menuItem.Name.Equals(replacement, StringComparison.OrdinalIgnoreCase);
                            }
                            if (!matches)
                            {
                                continue;
                            }
                            // Unparsable key text gives Keys.None here, clearing the item's
                            // shortcut. Only the first matching item is set.
                            menuItem.ShortcutKeys = ParseKeys(shortcut);
                            return menuItem;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Depth-first in menu order, parents included. The match is exact, so Ctrl+K and
        /// Ctrl+Shift+K differ.
        /// </summary>
        ToolStripMenuItem FindByShortcut(ToolStripItemCollection items, Keys keys)
        {
            for (int i = 0; i < items.Count; i++)
            {
                ToolStripMenuItem menuItem = items[i] as ToolStripMenuItem;
                if (menuItem != null && menuItem.ShortcutKeys.Equals(keys))
                {
                    return menuItem;
                }
                if (menuItem == null || !menuItem.HasDropDownItems)
                {
                    continue;
                }
                ToolStripMenuItem found = FindByShortcut(menuItem.DropDownItems, keys);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
        void ShowConflict(bool visible)
        {
            conflictLabel.Visible = visible;
            warningLabel.Visible = visible;
            resultLabel.Visible = visible;
        }
        /// <summary>
        /// A failure is logged and, like a null result, gives Keys.None, which IsShortcutRejected
        /// treats as invalid.
        /// </summary>
        Keys ParseKeys(string text)
        {
            try
            {
                KeysConverter converter = new KeysConverter();
                var value = converter.ConvertFrom(text);
                if (value != null)
                {
                    return (Keys)value;
                }
            }
            catch (Exception exception)
            {
                Logger.Log(Logger.LogLevel.Error2, WinSQL.Properties.Strings.CannotConvert + text + ": " + exception.Message);
            }
            return Keys.None;
        }
        #endregion
        #region "Overrides"

        /// <summary>
        /// ShowShortcutEditor later replaces the hint, shortcut and status texts again.
        /// </summary>
        void ApplyLocalization()
        {
            statusStrip.Text = WinSQL.Properties.Strings.Statusstrip;
            statusLabel.Text = WinSQL.Properties.Strings.Toolstripstatuslabel;
            overwriteCheckBox.Text = WinSQL.Properties.Strings.OverwriteExistingValues;
            closeButton.Text = WinSQL.Properties.Strings.Close;
            hintLabel.Text = WinSQL.Properties.Strings.SelectAMenuItemFromThe;
            shortcutLabel.Text = WinSQL.Properties.Strings.Label;
            warningLabel.Text = WinSQL.Properties.Strings.WarningShortCutAlreadyInUseBy;
            conflictLabel.Text = WinSQL.Properties.Strings.ShortCutName;
            resultLabel.Text = WinSQL.Properties.Strings.NoChangeOccurred;
            Text = WinSQL.Properties.Strings.CustomizeShortcuts;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region "Designer"

        IContainer components = null;
        StatusStrip statusStrip;
        ToolStripStatusLabel statusLabel;
        Panel bottomPanel;
        CheckBox overwriteCheckBox;
        TransparentImageButton closeButton;
        TreeView menuTree;
        Label hintLabel;
        Label shortcutLabel;
        Label warningLabel;
        Label conflictLabel;
        Label resultLabel;
        void InitializeComponent()
        {
            statusStrip = new StatusStrip();
            statusLabel = new ToolStripStatusLabel();
            bottomPanel = new Panel();
            overwriteCheckBox = new CheckBox();
            closeButton = new TransparentImageButton();
            menuTree = new TreeView();
            hintLabel = new Label();
            shortcutLabel = new Label();
            warningLabel = new Label();
            conflictLabel = new Label();
            resultLabel = new Label();
            statusStrip.SuspendLayout();
            bottomPanel.SuspendLayout();
            SuspendLayout();

            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel });
            statusStrip.Location = new Point(0, 287);
            statusStrip.Name = "statusStrip1";
            statusStrip.Size = new Size(460, 22);
            statusStrip.TabIndex = 0;
            statusStrip.Text = "statusStrip1";

            statusLabel.Name = "toolStripStatusLabel1";
            statusLabel.Size = new Size(118, 17);
            statusLabel.Text = "toolStripStatusLabel1";

            bottomPanel.Controls.Add(overwriteCheckBox);
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 247);
            bottomPanel.Name = "panel1";
            bottomPanel.Size = new Size(460, 40);
            bottomPanel.TabIndex = 1;

            overwriteCheckBox.AutoSize = true;
            overwriteCheckBox.Location = new Point(12, 12);
            overwriteCheckBox.Name = "checkBox1";
            overwriteCheckBox.Size = new Size(143, 17);
            overwriteCheckBox.TabIndex = 1;
            overwriteCheckBox.Text = "Overwrite existing values";
            overwriteCheckBox.UseVisualStyleBackColor = true;

            closeButton.ImageAlign = ContentAlignment.MiddleLeft;
            closeButton.Location = new Point(353, 5);
            closeButton.Name = "button1";
            closeButton.Size = new Size(95, 28);
            closeButton.TabIndex = 0;
            closeButton.Text = "Close";
            closeButton.TransparentColor = Color.White;
            closeButton.UseVisualStyleBackColor = true;

            menuTree.Dock = DockStyle.Left;
            menuTree.Location = new Point(0, 0);
            menuTree.Name = "treeView1";
            menuTree.Size = new Size(242, 247);
            menuTree.TabIndex = 2;

            hintLabel.Location = new Point(248, 9);
            hintLabel.Name = "label4";
            hintLabel.Size = new Size(200, 68);
            hintLabel.TabIndex = 3;
            hintLabel.Text = "Select a menu item from the right and type a shortcut for \'Example\', hint: try <CTRL + SHIFT + K>";

            shortcutLabel.AutoSize = true;
            shortcutLabel.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            shortcutLabel.Location = new Point(248, 86);
            shortcutLabel.Name = "label3";
            shortcutLabel.Size = new Size(54, 19);
            shortcutLabel.TabIndex = 4;
            shortcutLabel.Text = "label3";

            warningLabel.AutoSize = true;
            warningLabel.ForeColor = Color.Red;
            warningLabel.Location = new Point(252, 131);
            warningLabel.Name = "label5";
            warningLabel.Size = new Size(188, 13);
            warningLabel.TabIndex = 5;
            warningLabel.Text = "Warning! shortcut already in use by:";

            conflictLabel.AutoSize = true;
            conflictLabel.ForeColor = Color.Red;
            conflictLabel.Location = new Point(252, 155);
            conflictLabel.Name = "label6";
            conflictLabel.Size = new Size(79, 13);
            conflictLabel.TabIndex = 6;
            conflictLabel.Text = "the short cut {}";

            resultLabel.AutoSize = true;
            resultLabel.ForeColor = Color.Red;
            resultLabel.Location = new Point(252, 204);
            resultLabel.Name = "label2";
            resultLabel.Size = new Size(105, 13);
            resultLabel.TabIndex = 7;
            resultLabel.Text = "no changes occurred";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(460, 309);
            Controls.Add(resultLabel);
            Controls.Add(conflictLabel);
            Controls.Add(warningLabel);
            Controls.Add(shortcutLabel);
            Controls.Add(hintLabel);
            Controls.Add(menuTree);
            Controls.Add(bottomPanel);
            Controls.Add(statusStrip);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CustShortcutDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "CustShortcutDialog";

            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
