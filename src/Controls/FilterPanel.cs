/*
 * Collects the filter choices used when fetching objects for a comparison: whether to fetch common
 * tables and views, whether to ignore the schema owner, and a name prefix. The public methods read
 * the control state at the moment of the call rather than caching it. Callers therefore see
 * whatever the user last set, including a fetch that runs on another thread. Tables and views
 * default to checked, ignoring the owner defaults to unchecked, and the prefix starts empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resources2;

namespace Controls
{
    /// <summary>
    /// This control contains user interface options that apply to both scripting and comparison logic.
    /// </summary>
    public class FilterPanel : UserControl
    {
        #region Constructors
        /// <summary>
        /// Explicit constructor.
        /// </summary>
        public FilterPanel()
        {
            // Captions are localized first; the next two lines then replace the localized intro
            // text with the fetching caption.
            InitializeComponent();
            SetLocalizedStrings();
            String label = WinSQL.Properties.Strings.FetchingCommonTables;
            label_fetchingTables.Text = label;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Indicates whether to fetch common tables.
        /// </summary>
        /// <returns></returns>
        public bool ShouldFetchTables()
        {
            // Decides whether the tables pass of a fetch runs; checked by default.
            return chkCommonTables.Checked;
        }
        /// <summary>
        /// Indicates whether to fetch common views.
        /// </summary>
        /// <returns></returns>
        public bool ShouldFetchViews()
        {
            // Decides whether the views pass of a fetch runs; checked by default.
            return chkCommonViews.Checked;
        }
        /// <summary>
        /// Indicates if checked to ignore the schema owner when matching database objects.
        /// </summary>
        /// <returns></returns>
        public bool ShouldIgnoreSchemaOwner()
        {
            // Unchecked by default, so the owner is taken into account unless the user changes it.
            return chk_IgnoreSchemaOwner.Checked;
        }
        /// <summary>
        /// Provides the user prefix that appears in the textbox.
        /// </summary>
        /// <returns></returns>
        public String GetFilterText()
        {
            // Returns the raw box text untrimmed; an empty box means the fetch applies no name
            // filter.
            return txt_Prefix.Text;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Sets the localized strings for this control.
        /// </summary>
        private void SetLocalizedStrings()
        {
            //Filter
            grp_Filter.Text = WinSQL.Properties.Strings.Filter;
            //The following options are applied to comparison logic.
            label_fetchingTables.Text = WinSQL.Properties.Strings.Label;
            //Fetch common tables.
            chkCommonTables.Text = WinSQL.Properties.Strings.FetchCommonTables;
            //Fetch common views.
            chkCommonViews.Text = WinSQL.Properties.Strings.FetchCommonViews;
            //Ignore schema owner when matching database objects
            chk_IgnoreSchemaOwner.Text = WinSQL.Properties.Strings.IgnoreSchemaOwnerNameWhenMatchingObjects;
            //Fetch any objects where the name begins with the following. Leave blank for none.
            lbl_filterInstructions.Text = WinSQL.Properties.Strings.FetchObjectWhereNameBeginWithLeaveBlankForNone;
        }
        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only when disposing is true and it was created; base.Dispose
            // always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer code
        /// <summary>
        /// This method defines the user interface layout for this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_Filter = new GroupBox();
            this.label_fetchingTables = new Label();
            this.chkCommonTables = new CheckBox();
            this.chkCommonViews = new CheckBox();
            this.chk_IgnoreSchemaOwner = new CheckBox();
            this.lbl_filterInstructions = new Label();
            this.txt_Prefix = new TextBox();
            this.grp_Filter.SuspendLayout();
            this.SuspendLayout();
            //
            // grp_Filter
            //
            this.grp_Filter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grp_Filter.Controls.Add(this.txt_Prefix);
            this.grp_Filter.Controls.Add(this.lbl_filterInstructions);
            this.grp_Filter.Controls.Add(this.chk_IgnoreSchemaOwner);
            this.grp_Filter.Controls.Add(this.chkCommonViews);
            this.grp_Filter.Controls.Add(this.chkCommonTables);
            this.grp_Filter.Controls.Add(this.label_fetchingTables);
            this.grp_Filter.Location = new System.Drawing.Point(16, 15);
            this.grp_Filter.Name = LazyStringTable.TextEntry2746();
            this.grp_Filter.Size = new System.Drawing.Size(444, 261);
            this.grp_Filter.TabIndex = 7;
            this.grp_Filter.TabStop = false;
            this.grp_Filter.Text = LazyStringTable.GetString640();
            //
            // label_fetchingTables
            //
            this.label_fetchingTables.Location = new System.Drawing.Point(7, 20);
            this.label_fetchingTables.Name = LazyStringTable.LoadString3360();
            this.label_fetchingTables.Size = new System.Drawing.Size(431, 78);
            this.label_fetchingTables.TabIndex = 0;
            this.label_fetchingTables.Text = LazyStringTable.TextEntry2652();
            //
            // chkCommonTables
            //
            this.chkCommonTables.AutoSize = true;
            this.chkCommonTables.Checked = true;
            this.chkCommonTables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommonTables.Location = new System.Drawing.Point(10, 113);
            this.chkCommonTables.Name = LazyStringTable.GetString4227();
            this.chkCommonTables.Size = new System.Drawing.Size(127, 17);
            this.chkCommonTables.TabIndex = 1;
            this.chkCommonTables.Text = LazyStringTable.GetString4228();
            this.chkCommonTables.UseVisualStyleBackColor = true;
            //
            // chkCommonViews
            //
            this.chkCommonViews.AutoSize = true;
            this.chkCommonViews.Checked = true;
            this.chkCommonViews.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommonViews.Location = new System.Drawing.Point(10, 136);
            this.chkCommonViews.Name = LazyStringTable.GetString4229();
            this.chkCommonViews.Size = new System.Drawing.Size(126, 17);
            this.chkCommonViews.TabIndex = 2;
            this.chkCommonViews.Text = LazyStringTable.GetString4230();
            this.chkCommonViews.UseVisualStyleBackColor = true;
            //
            // chk_IgnoreSchemaOwner
            //
            this.chk_IgnoreSchemaOwner.AutoSize = true;
            this.chk_IgnoreSchemaOwner.Location = new System.Drawing.Point(10, 159);
            this.chk_IgnoreSchemaOwner.Name = LazyStringTable.GetString4231();
            this.chk_IgnoreSchemaOwner.Size = new System.Drawing.Size(275, 17);
            this.chk_IgnoreSchemaOwner.TabIndex = 3;
            this.chk_IgnoreSchemaOwner.Text = LazyStringTable.GetString4232();
            this.chk_IgnoreSchemaOwner.UseVisualStyleBackColor = true;
            //
            // lbl_filterInstructions
            //
            this.lbl_filterInstructions.AutoSize = true;
            this.lbl_filterInstructions.Location = new System.Drawing.Point(10, 183);
            this.lbl_filterInstructions.Name = LazyStringTable.TextEntry2725();
            this.lbl_filterInstructions.Size = new System.Drawing.Size(288, 13);
            this.lbl_filterInstructions.TabIndex = 4;
            this.lbl_filterInstructions.Text = LazyStringTable.GetString4233();
            //
            // txt_Prefix
            //
            this.txt_Prefix.Location = new System.Drawing.Point(13, 212);
            this.txt_Prefix.Name = LazyStringTable.GetString4234();
            this.txt_Prefix.Size = new System.Drawing.Size(285, 20);
            this.txt_Prefix.TabIndex = 5;
            //
            // FilterPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grp_Filter);
            this.Name = LazyStringTable.GetString4235();
            this.Size = new System.Drawing.Size(477, 291);
            this.grp_Filter.ResumeLayout(false);
            this.grp_Filter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Designer vars
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grp_Filter;
        private System.Windows.Forms.Label label_fetchingTables;
        private System.Windows.Forms.TextBox txt_Prefix;
        private System.Windows.Forms.Label lbl_filterInstructions;
        private System.Windows.Forms.CheckBox chk_IgnoreSchemaOwner;
        private System.Windows.Forms.CheckBox chkCommonTables;
        private System.Windows.Forms.CheckBox chkCommonViews;
        #endregion
    }
}
