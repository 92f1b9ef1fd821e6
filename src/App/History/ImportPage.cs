/*
 * Provides one page of an import dialog: a view with three option buttons, a file path box with a
 * browse button and a read-only summary box, plus a nested controller that owns it. The controller
 * builds a fresh view on each activation, wires its events, and keeps the buttons and file box in
 * step with a binder taken from the presenter. Option clicks and path edits are written into the
 * binder, then the controls are refreshed from it. The binder's state also decides whether Finish
 * is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

using Controls;
using App.Core;
using Dialogs;
using App.Editing;
using App.Editing2;
using QueryEditor;
using Resources2;
using WinSQL.Logic;

namespace App.History
{
    public class ImportPage : UserControl
    {
        private ToggleButton radioButton1;
        private ToggleButton radioButton2;
        private ToggleButton radioButton3;
        private System.Windows.Forms.TextBox tbExportFile;
        private System.Windows.Forms.TextBox tbOutput;
        private TransparentImageButton btnBrowse;
        private System.Windows.Forms.Label groupBox4;
        private readonly ImageCatalog imageCatalog = ImageCatalog.A();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Private, so pages are only built by the nested controller; the images and the monospace
        /// summary font are set here rather than in the designer code.
        /// </summary>
        private ImportPage()
        {
            InitializeComponent();
            tbOutput.Font = new Font(new FontFamily(GenericFontFamilies.Monospace), 8.5f);
            radioButton1.Image = imageCatalog.A(ImageCatalog.ImageKey.CreateTable2);
            radioButton2.Image = imageCatalog.A(ImageCatalog.ImageKey.ExecuteIcon);
            radioButton3.Image = imageCatalog.A(ImageCatalog.ImageKey.SaveToFile);
            btnBrowse.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            btnBrowse.Click += btnBrowse_Click;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A null result leaves the box unchanged; a new path raises TextChanged, which the
            // controller's handler copies into the binder.
            string fileName = FileHelper.A(LazyStringTable.aTL(), null, true, null, null);
            if (fileName != null)
            {
                tbExportFile.Text = fileName;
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

        #region Designer generated code

        /// <summary>
        /// Tab indexes go up in hundreds per row (100, 200, 300 for the options, 400 for the file
        /// row, 500 for the summary), with each description label right after its button.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.Label();
            this.tbExportFile = new System.Windows.Forms.TextBox();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.btnBrowse = new TransparentImageButton();
            this.radioButton3 = new ToggleButton();
            this.radioButton2 = new ToggleButton();
            this.radioButton1 = new ToggleButton();
            var groupBox1 = new System.Windows.Forms.Label();
            var groupBox2 = new System.Windows.Forms.Label();
            var groupBox3 = new System.Windows.Forms.Label();
            var label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            groupBox1.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            groupBox1.ForeColor = System.Drawing.SystemColors.GrayText;
            groupBox1.Location = new System.Drawing.Point(99, 13);
            groupBox1.Name = LazyStringTable.aTl();
            groupBox1.Size = new System.Drawing.Size(298, 48);
            groupBox1.TabIndex = 101;
            groupBox1.Text = LazyStringTable.aTM();
            groupBox1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            groupBox2.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            groupBox2.ForeColor = System.Drawing.SystemColors.GrayText;
            groupBox2.Location = new System.Drawing.Point(99, 67);
            groupBox2.Name = LazyStringTable.aTm();
            groupBox2.Size = new System.Drawing.Size(298, 48);
            groupBox2.TabIndex = 201;
            groupBox2.Text = LazyStringTable.aTN();
            groupBox2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            groupBox3.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            groupBox3.ForeColor = System.Drawing.SystemColors.GrayText;
            groupBox3.Location = new System.Drawing.Point(99, 121);
            groupBox3.Name = LazyStringTable.aTn();
            groupBox3.Size = new System.Drawing.Size(298, 48);
            groupBox3.TabIndex = 301;
            groupBox3.Text = LazyStringTable.aTO();
            groupBox3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.Location = new System.Drawing.Point(10, 183);
            this.groupBox4.Name = LazyStringTable.aTo();
            this.groupBox4.Size = new System.Drawing.Size(70, 13);
            this.groupBox4.TabIndex = 400;
            this.groupBox4.Text = LazyStringTable.aTP();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 202);
            label1.Name = LazyStringTable.aTp();
            label1.Size = new System.Drawing.Size(53, 13);
            label1.TabIndex = 500;
            label1.Text = LazyStringTable.aTQ();
            // 
            // tbExportFile
            // 
            this.tbExportFile.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tbExportFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbExportFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.tbExportFile.Location = new System.Drawing.Point(86, 180);
            this.tbExportFile.Name = LazyStringTable.aTq();
            this.tbExportFile.Size = new System.Drawing.Size(210, 20);
            this.tbExportFile.TabIndex = 401;
            // 
            // tbOutput
            // 
            this.tbOutput.AcceptsTab = true;
            this.tbOutput.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tbOutput.BackColor = System.Drawing.SystemColors.Window;
            this.tbOutput.HideSelection = false;
            this.tbOutput.Location = new System.Drawing.Point(13, 218);
            this.tbOutput.Multiline = true;
            this.tbOutput.Name = LazyStringTable.aTR();
            this.tbOutput.ReadOnly = true;
            this.tbOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOutput.Size = new System.Drawing.Size(384, 79);
            this.tbOutput.TabIndex = 501;
            this.tbOutput.WordWrap = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(305, 178);
            this.btnBrowse.Name = LazyStringTable.aTr();
            this.btnBrowse.Size = new System.Drawing.Size(95, 28);
            this.btnBrowse.TabIndex = 402;
            this.btnBrowse.Text = LazyStringTable.aTS();
            this.btnBrowse.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AllowReselect = false;
            this.radioButton3.Location = new System.Drawing.Point(13, 121);
            this.radioButton3.Name = LazyStringTable.aTs();
            this.radioButton3.Checked = false;
            this.radioButton3.Size = new System.Drawing.Size(80, 48);
            this.radioButton3.TabIndex = 300;
            this.radioButton3.Text = LazyStringTable.aTT();
            this.radioButton3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            ((TransparentImageButton)(this.radioButton3)).TransparentColor = System.Drawing.Color.White;
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AllowReselect = false;
            this.radioButton2.Location = new System.Drawing.Point(13, 67);
            this.radioButton2.Name = LazyStringTable.aTt();
            this.radioButton2.Checked = false;
            this.radioButton2.Size = new System.Drawing.Size(80, 48);
            this.radioButton2.TabIndex = 200;
            this.radioButton2.Text = LazyStringTable.aTU();
            this.radioButton2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            ((TransparentImageButton)(this.radioButton2)).TransparentColor = System.Drawing.Color.White;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AllowReselect = false;
            this.radioButton1.Location = new System.Drawing.Point(13, 13);
            this.radioButton1.Name = LazyStringTable.aTu();
            this.radioButton1.Checked = false;
            this.radioButton1.Size = new System.Drawing.Size(80, 48);
            this.radioButton1.TabIndex = 100;
            this.radioButton1.Text = LazyStringTable.aTV();
            this.radioButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            ((TransparentImageButton)(this.radioButton1)).TransparentColor = System.Drawing.Color.White;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // ImportPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(label1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tbOutput);
            this.Controls.Add(this.tbExportFile);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Name = LazyStringTable.aTv();
            this.Size = new System.Drawing.Size(400, 300);
            this.ResumeLayout(false);
            this.PerformLayout();           
        }

        #endregion

        #region Creation Factory

        /// <summary>
        /// Callers get the controller, not the page; the view is only created later, in Activate.
        /// </summary>
        internal static IPresenter Create(DialogPresenter presenter)
        {
            return new ImportPageController(presenter);
        }

        #endregion

        #region Implement
        private sealed class ImportPageController : PresenterBase<DialogPresenter>
        {
            private readonly DataBinder binder;
            private ImportPage view;

            internal ImportPageController(DialogPresenter presenter)
                : base(presenter)
            {
                binder = presenter.A();
            }

            public override bool? QueryEnabled(DialogAction action)
            {
                if (action != DialogAction.Finish)
                    return base.QueryEnabled(action);
                // Finish is enabled when E() is true and d() is false, or when d() and D() are
                // both true; for example, d() true with D() false disables it.
                return binder.E() && !binder.d() || binder.d() && binder.D();
            }

            protected override void ReleaseView(bool disposing)
            {
                DisposableBase.DisposeAndClear(ref view);
            }

            public override bool TryFinish(DialogAction action)
            {
                if (action != DialogAction.Finish)
                    return base.TryFinish(action);
                string details;
                // Finish succeeds even when a message comes back; the message is only shown to the
                // user.
                var message = binder.a(out details);
                if (message == null)
                { }
                else
                {
                    MessageBox.Show(message, LazyStringTable.BMA(), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                return true;
            }

            private void ExportFile_TextChanged(object sender, EventArgs e)
            {
                // UpdateControls runs after the binder is updated, so the box is rewritten from
                // binder.c().
                binder.a(view.tbExportFile.Text);
                UpdateControls();
                A();
            }
            protected internal override void Activate()
            {
                // A new view is built on each activation; UpdateControls runs before the handlers
                // are attached, so filling the path box here does not call back into the binder.
                view = new ImportPage
                    {
                        Dock = DockStyle.Fill
                    };
                UpdateControls();
                view.radioButton1.Click += Option_Click;
                view.radioButton2.Click += Option_Click;
                view.radioButton3.Click += Option_Click;
                view.tbExportFile.TextChanged += ExportFile_TextChanged;
                view.tbExportFile.Enter += ExportFile_Enter;
                

                D().A(view);
                ShowSummary();
                view.Focus();
                // The path box only gets focus when d() is true, which is the same condition that
                // enables it.
                if (binder.d()) view.tbExportFile.Focus();
            }


            private void ShowSummary()
            {
                var output = view.tbOutput;
                output.Text = LazyStringTable.BMa() + Environment.NewLine;
                output.Text += string.Format(LazyStringTable.BMB(), binder.e().a(LazyStringTable.E()), Environment.NewLine);
                output.Text += string.Format(LazyStringTable.BMb(), binder.e().hn.Count, Environment.NewLine);
                output.Text = output.Text + LazyStringTable.BMC() + Environment.NewLine;


                // One line is added per column from F(), showing the column name and the result of
                // its mapping's a().
                foreach (var column in binder.F())
                {
                    var mapping = binder.B(column.ColumnName);
                    output.Text += string.Format(LazyStringTable.BMc(), column.ColumnName, mapping.a(), Environment.NewLine);
                }           
            }

            private void Option_Click(object sender, EventArgs e)
            {
                // Only the clicked button stays checked; the binder then gets the pair (true,
                // false) for button 1, (true, true) for button 2 and (false, true) for button 3.
                view.radioButton1.Checked = sender == view.radioButton1;
                view.radioButton2.Checked = sender == view.radioButton2;
                view.radioButton3.Checked = sender == view.radioButton3;
                binder.a(view.radioButton1.Checked || view.radioButton2.Checked);
                binder.A(view.radioButton2.Checked || view.radioButton3.Checked);
                UpdateControls();
                // These are the two options that pass true as the second flag.
                if (sender == view.radioButton3 || sender == view.radioButton2)
                {
                    view.tbExportFile.Focus();
                }
                A();
            }



            protected internal override void Deactivate()
            {
            }

            private void UpdateControls()
            {
                // When E() and d() are both false, no button is checked.
                view.radioButton1.Checked = binder.E() && !binder.d();
                view.radioButton2.Checked = binder.E() && binder.d();
                view.radioButton3.Checked = binder.d() && !binder.E();
                view.tbExportFile.Text = binder.c();

                // The path label, path box and browse button are all enabled together, following
                // d().
                view.groupBox4.Enabled =
                                        view.tbExportFile.Enabled = view.btnBrowse.Enabled = binder.d();
            }

            private void ExportFile_Enter(object sender, EventArgs e) => view.tbExportFile.SelectAll();
        }
        #endregion
    }
}
