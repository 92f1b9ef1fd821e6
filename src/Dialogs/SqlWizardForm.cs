/*
 * Hosts a visual query builder: table boxes on a canvas panel, foreign-key links drawn between
 * them, and criteria and aggregation grids, from which a SELECT statement is assembled into a
 * Scintilla editor. ShowWizard stores the connection and table lists and opens the form modally,
 * and a one-shot timer then opens the table picker. AddTable, RemoveTable, grid edits and checkbox
 * changes all queue RefreshSql through BeginInvoke. RefreshSql joins the select list, the table or
 * join clause and the where section. The canvas controls, joinObjects and usedAliases are the
 * shared state. Back returns the editor text; any other way out returns null.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using App.Core;
using App.History;
using App.Connections;
using WinSQL.Logic;
using WinSQL.Properties;
using App.DataBagWizard;
using App.Editing;
using Controls;
using System.Collections.Generic;

namespace Dialogs
{
    /// <summary>
    /// Passed as the session to each table box in LoadTable, and registered as change listener on
    /// the criteria and aggregation grids, so their edits come back through OnChanged.
    /// </summary>
    public class SqlWizardForm : BaseForm, EditSession, ChangeListener
    {
        #region required designer code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.STSQL = new System.Windows.Forms.StatusStrip();
            this.SPContainer2 = new System.Windows.Forms.SplitContainer();
            this.SPContainer1 = new System.Windows.Forms.SplitContainer();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.TCPanels = new System.Windows.Forms.TabControl();
            this.TPGridCriteria = new System.Windows.Forms.TabPage();
            this.TPAggregation = new System.Windows.Forms.TabPage();
            this.TPGroupBy = new System.Windows.Forms.TabPage();
            this.PNScript = new System.Windows.Forms.Panel();
            this.pnlCanvas = new System.Windows.Forms.Panel();
            this.PNTop = new System.Windows.Forms.Panel();
            this.TmrIni = new System.Windows.Forms.Timer(this.components);
            this.BTBack = new TransparentImageButton();
            this.BTAddTable = new TransparentImageButton();
            this.CBShowNativeSQL = new System.Windows.Forms.CheckBox();
            this.CBSyntax = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.SPContainer2)).BeginInit();
            this.SPContainer2.Panel1.SuspendLayout();
            this.SPContainer2.Panel2.SuspendLayout();
            this.SPContainer2.SuspendLayout();
            this.PNTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPContainer1)).BeginInit();
            this.SPContainer1.Panel1.SuspendLayout();
            this.SPContainer1.Panel2.SuspendLayout();
            this.SPContainer1.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.TCPanels.SuspendLayout();
            this.SuspendLayout();
            // 
            // STSQL
            // 
            this.STSQL.Location = new System.Drawing.Point(0, 521);
            this.STSQL.Name = "statusStrip1";
            this.STSQL.Size = new System.Drawing.Size(712, 22);
            this.STSQL.TabIndex = 1;
            this.STSQL.Text = "statusStrip1";
            // 
            // SPContainer2
            // 
            this.SPContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPContainer2.Location = new System.Drawing.Point(0, 0);
            this.SPContainer2.Name = "SPContainer2";
            this.SPContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPContainer2.Panel1
            // 
            this.SPContainer2.Panel1.Controls.Add(this.pnlCanvas);
            this.SPContainer2.Panel1.Controls.Add(this.PNTop);
            // 
            // SPContainer2.Panel2
            // 
            this.SPContainer2.Panel2.Controls.Add(this.SPContainer1);
            this.SPContainer2.Size = new System.Drawing.Size(712, 521);
            this.SPContainer2.SplitterDistance = 237;
            this.SPContainer2.TabIndex = 2;
            // 
            // SPContainer1
            // 
            this.SPContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPContainer1.Location = new System.Drawing.Point(0, 0);
            this.SPContainer1.Name = "SPContainer1";
            this.SPContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPContainer1.Panel1
            // 
            this.SPContainer1.Panel1.Controls.Add(this.Panel3);
            // 
            // SPContainer1.Panel2
            // 
            this.SPContainer1.Panel2.Controls.Add(this.PNScript);
            this.SPContainer1.Size = new System.Drawing.Size(712, 280);
            this.SPContainer1.SplitterDistance = 147;
            this.SPContainer1.TabIndex = 0;
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.TCPanels);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel3.Location = new System.Drawing.Point(0, 0);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(712, 147);
            this.Panel3.TabIndex = 2;
            // 
            // TCPanels
            // 
            this.TCPanels.Controls.Add(this.TPGridCriteria);
            this.TCPanels.Controls.Add(this.TPAggregation);
            this.TCPanels.Controls.Add(this.TPGroupBy);
            this.TCPanels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TCPanels.Location = new System.Drawing.Point(0, 0);
            this.TCPanels.Name = "TCPanels";
            this.TCPanels.SelectedIndex = 0;
            this.TCPanels.Size = new System.Drawing.Size(712, 147);
            this.TCPanels.TabIndex = 0;
            // 
            // TPGridCriteria
            // 
            this.TPGridCriteria.Location = new System.Drawing.Point(4, 22);
            this.TPGridCriteria.Name = "TPGridCriteria";
            this.TPGridCriteria.Padding = new System.Windows.Forms.Padding(3);
            this.TPGridCriteria.Size = new System.Drawing.Size(704, 121);
            this.TPGridCriteria.TabIndex = 0;
            this.TPGridCriteria.Text = "Criteria";
            this.TPGridCriteria.UseVisualStyleBackColor = true;
            // 
            // TPAggregation
            // 
            this.TPAggregation.Location = new System.Drawing.Point(4, 22);
            this.TPAggregation.Name = "TPAggregation";
            this.TPAggregation.Padding = new System.Windows.Forms.Padding(3);
            this.TPAggregation.Size = new System.Drawing.Size(704, 121);
            this.TPAggregation.TabIndex = 1;
            this.TPAggregation.Text = "Aggregation";
            this.TPAggregation.UseVisualStyleBackColor = true;
            // 
            // TPGroupBy
            // 
            this.TPGroupBy.Location = new System.Drawing.Point(4, 22);
            this.TPGroupBy.Name = "TPGroupBy";
            this.TPGroupBy.Size = new System.Drawing.Size(704, 121);
            this.TPGroupBy.TabIndex = 2;
            this.TPGroupBy.Text = "Group By";
            this.TPGroupBy.UseVisualStyleBackColor = true;
            // 
            // PNScript
            // 
            this.PNScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNScript.Location = new System.Drawing.Point(0, 0);
            this.PNScript.Name = "PNScript";
            this.PNScript.Size = new System.Drawing.Size(712, 129);
            this.PNScript.TabIndex = 2;
            // 
            // pnlCanvas
            // 
            this.pnlCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCanvas.Location = new System.Drawing.Point(0, 47);
            this.pnlCanvas.Name = "pnlCanvas";
            this.pnlCanvas.Size = new System.Drawing.Size(712, 190);
            this.pnlCanvas.TabIndex = 2;
            // 
            // PNTop
            // 
            this.PNTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PNTop.Controls.Add(this.CBSyntax);
            this.PNTop.Controls.Add(this.CBShowNativeSQL);
            this.PNTop.Controls.Add(this.BTAddTable);
            this.PNTop.Controls.Add(this.BTBack);
            this.PNTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNTop.Location = new System.Drawing.Point(0, 0);
            this.PNTop.Name = "PNTop";
            this.PNTop.Size = new System.Drawing.Size(712, 47);
            this.PNTop.TabIndex = 0;
            // 
            // TmrIni
            // 
            this.TmrIni.Interval = 500;
            // 
            // BTBack
            // 
            this.BTBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTBack.Location = new System.Drawing.Point(12, 9);
            this.BTBack.Name = "BTBack";
            this.BTBack.Size = new System.Drawing.Size(95, 28);
            this.BTBack.TabIndex = 0;
            this.BTBack.Text = "&Back";
            this.BTBack.TransparentColor = System.Drawing.Color.White;
            this.BTBack.UseVisualStyleBackColor = true;
            // 
            // BTAddTable
            // 
            this.BTAddTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTAddTable.Location = new System.Drawing.Point(113, 9);
            this.BTAddTable.Name = "BTAddTable";
            this.BTAddTable.Size = new System.Drawing.Size(95, 28);
            this.BTAddTable.TabIndex = 1;
            this.BTAddTable.Text = "Add &Table";
            this.BTAddTable.TransparentColor = System.Drawing.Color.White;
            this.BTAddTable.UseVisualStyleBackColor = true;
            // 
            // CBShowNativeSQL
            // 
            this.CBShowNativeSQL.AutoSize = true;
            this.CBShowNativeSQL.Checked = true;
            this.CBShowNativeSQL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBShowNativeSQL.Location = new System.Drawing.Point(589, 16);
            this.CBShowNativeSQL.Name = "CBShowNativeSQL";
            this.CBShowNativeSQL.Size = new System.Drawing.Size(109, 17);
            this.CBShowNativeSQL.TabIndex = 2;
            this.CBShowNativeSQL.Text = "Show Native SQL";
            this.CBShowNativeSQL.UseVisualStyleBackColor = true;
            // 
            // CBSyntax
            // 
            this.CBSyntax.AutoSize = true;
            this.CBSyntax.Checked = true;
            this.CBSyntax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBSyntax.Location = new System.Drawing.Point(456, 16);
            this.CBSyntax.Name = "CBSyntax";
            this.CBSyntax.Size = new System.Drawing.Size(95, 17);
            this.CBSyntax.TabIndex = 3;
            this.CBSyntax.Text = "SQLSyntax";
            this.CBSyntax.UseVisualStyleBackColor = true;
            // 
            // SQLWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 543);
            this.Controls.Add(this.SPContainer2);
            this.Controls.Add(this.STSQL);
            this.Name = "SQLWizard";
            this.Text = "SQLWizard";
            this.SPContainer2.Panel1.ResumeLayout(false);
            this.SPContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPContainer2)).EndInit();
            this.SPContainer2.ResumeLayout(false);
            this.PNTop.ResumeLayout(false);
            this.PNTop.PerformLayout();
            this.SPContainer1.Panel1.ResumeLayout(false);
            this.SPContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPContainer1)).EndInit();
            this.SPContainer1.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.TCPanels.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Methods

        public SqlWizardForm()
        {
            InitializeComponent();
            UpdateLanguageStrings();
            InitializeControls();
        }

        /// <summary>
        /// Called by the grids registered in InitializeControls; the refresh is queued rather than
        /// run at once.
        /// </summary>
        public void OnChanged()
        {
            QueueSqlRefresh();
        }

        /// <summary>
        /// Order matters here. The position comes from GetNextLeft before the new box is on the
        /// canvas. The alias is set before LoadTable and AddRelations, because join terms are
        /// written with aliases. Both grids get the table and rebuild their column options before
        /// the refresh is queued.
        /// </summary>
        public void AddTable( TableInfo clsTableObject )
        {
			ColumnDragForm ctlTableBox = new ColumnDragForm
			{
				FormBorderStyle = FormBorderStyle.SizableToolWindow,
				TopLevel = false,
				AutoScroll = true,
			};

			// The box gets the connection before the table is resolved against the plugin and
			// shown through the connection-aware host.
			ctlTableBox.SetConnection(database, connectionParams);
            this.database.ResolveTable(clsTableObject, connectionParams.Plugin);
			connectionAware.ShowTableData(clsTableObject);

			ctlTableBox.Left = GetNextLeft();
			pnlCanvas.Controls.Add(ctlTableBox);
			ctlTableBox.Show();
			clsTableObject.Alias = GetUniqueAlias(clsTableObject);
			ctlTableBox.LoadTable(this, database, connectionParams.Plugin, clsTableObject);
			ctlTableBox.Focus();
			AddRelations(clsTableObject, ctlTableBox, false);
			criteriaGrid.GetTables().Add(clsTableObject);
			criteriaGrid.RebuildColumnOptions();
			aggregationGrid.GetTables().Add(clsTableObject);
			aggregationGrid.RebuildColumnOptions();
			ctlTableBox.Move
				+=
				TableBox_Move;

			RefreshCallback
				there_are_only_three_types_of_people_in_the_world_those_who_can_count_and_those_who_cannot
				= QueueSqlRefresh;
			// BeginInvoke runs the refresh on a later pass of the message loop, after this method
			// has finished.
			this.BeginInvoke( there_are_only_three_types_of_people_in_the_world_those_who_can_count_and_those_who_cannot
			);

			// Repaint so links just added by AddRelations are drawn.
			this.pnlCanvas.Invalidate();
        }

        /// <summary>
        /// Drops every link touching the table and removes the table from both grids, then queues a
        /// refresh. Links are gathered into a separate list first because removing from joinObjects
        /// while enumerating it throws InvalidOperationException.
        /// </summary>
        public void RemoveTable( TableInfo clsTableObject )
        {

            // Removes Table references from the join objects first
            List<LinkComparer> joins = new List<LinkComparer>();

            foreach ( LinkComparer dataJoin in joinObjects )
            {

                if ( dataJoin.ConnectsTo( clsTableObject ) )
                {
                    joins.Add( dataJoin );
                }
            }

            foreach ( LinkComparer dataJoin in joins )
            {
                joinObjects.Remove( dataJoin );
            }

			aggregationGrid.GetTables().Remove(clsTableObject);
			criteriaGrid.GetTables().Remove(clsTableObject);
			criteriaGrid.RebuildColumnOptions();
			aggregationGrid.RebuildColumnOptions();
			QueueSqlRefresh();

            pnlCanvas.Invalidate();
        }

        /// <summary>
        /// Each call queues one RefreshSql, so several changes in one event each trigger their own
        /// rebuild, run in order on the UI thread.
        /// </summary>
        public void QueueSqlRefresh()
        {
            // Called to refresh the SQL text box

            RefreshCallback bh
            = new RefreshCallback( RefreshSql );

            this.BeginInvoke( bh );
        }

        /// <summary>
        /// For each foreign key whose other table already has a box on the canvas, creates a link
        /// between the two boxes with its join term. When auBackup is true, the table data is shown
        /// first and the canvas is repainted after each link.
        /// </summary>
        public void AddRelations( TableInfo tableObject, ColumnDragForm hostControl, bool auBackup )
        {
            // Identifies and adds join objects for the specified table

            if ( auBackup )
            {
                connectionAware.ShowTableData( tableObject );
            }

            List<FkField> otherTable = tableObject.ForeignKeys;
            // A table with null or empty ForeignKeys adds no links.
            if ( otherTable == null || otherTable.Count == 0 )
            {
                return;
            }

            foreach ( FkField ajoinField in otherTable )
            {
                ColumnDragForm otherBox
                = FindTableBox
                (
                    ajoinField.OtherTableOwner,
                    ajoinField.OtherTableName
                );

                // Keys to tables without a box on the canvas are skipped.
                if ( otherBox == null )
                {
                    continue;
                }

                var options = new DiagramOptions
				{
					FromBottomRight = false,
					ToBottomRight = false,
					AsInjected = true,
				};

                // Each node is anchored on the edge of its box nearest to the other box's left
                // position; both nodes share one options object.
                var otherNode
                = new TableNode
                (
                    otherBox.GetNearestEdge( hostControl.Left ),
                    otherBox.GetTable(),
                    options
                );

                var hostNode
                = new TableNode
                (
                    hostControl.GetNearestEdge( otherBox.Left ),
                    tableObject,
                    options
                );

                otherNode.Viewport = otherBox;
                hostNode.Viewport = hostControl;

                var sqlBuilder
                = new StringBuilder();

                // With Parent false and aliases o and c, ThisFieldName CustomerId and
                // OtherFieldName Id, the term is o + Strings.Dot + CustomerId + ' ' +
                // Strings.Equals + ' ' + c + Strings.Dot + Id. With Parent true the two halves
                // swap.
                if ( ajoinField.Parent == false )
                {
                    sqlBuilder
                    .Append( tableObject.Alias )
                    .Append( Strings.Dot )
                    .Append( ajoinField.ThisFieldName )

                    .Append( ' ' )
                    .Append( Strings.Equals )
                    .Append( ' ' )

                    .Append( otherBox.GetTable().Alias )
                    .Append( Strings.Dot )
                    .Append( ajoinField.OtherFieldName )
					;
                }
                else
                {
                    sqlBuilder
                    .Append( otherBox.GetTable().Alias )
                    .Append( Strings.Dot )
                    .Append( ajoinField.OtherFieldName )

                    .Append( ' ' )
                    .Append( Strings.Equals )
                    .Append( ' ' )

                    .Append( tableObject.Alias )
                    .Append( Strings.Dot )
                    .Append( ajoinField.ThisFieldName )
                    ;
                }

                LinkComparer newJoinObject;
                string sql = sqlBuilder.ToString();

                // Parent also sets the link direction: the other table is the from node when
                // Parent is true, the host table otherwise, as later read by GetFromTable and
                // GetToTable.
                newJoinObject
                = ajoinField.Parent
                ?
                    new LinkComparer
                    (
                        otherNode,
                        hostNode,
                        sql,
                        ajoinField.OnlyInModel
                    )

                :
                    new LinkComparer
                    (
                        hostNode,
                        otherNode,
                        sql,
                        ajoinField.OnlyInModel
                    );

                // Contains uses LinkComparer's equality, so a link it treats as already present is
                // not added twice.
                if ( joinObjects.Contains( newJoinObject ) == false )
                {
                    joinObjects.Add( newJoinObject );
                }

                if ( auBackup )
                {
                    this.pnlCanvas.Invalidate();
                }
            }
        }
        #endregion

        #region Fields

        private const string NewLineTab = "\r\n\t";

        /// <summary>
        /// Table lists from ShowWizard, passed to the table picker each time it opens.
        /// </summary>
        private List<TableInfo> includedTables;
        private List<TableInfo> excludedTables;
        /// <summary>
        /// Aliases handed out by GetUniqueAlias; cleared by ShowWizard.
        /// </summary>
        private readonly List<string> usedAliases = new List<string>();
        /// <summary>
        /// Links between table boxes; they drive the join SQL, the where section and the canvas
        /// drawing.
        /// </summary>
        private readonly List<LinkComparer> joinObjects = new List<LinkComparer>();
        private ConnParamHolder connectionParams;
        private Database3 database;
        /// <summary>
        /// Null until Back is clicked; ShowWizard returns it, so null means the wizard was left
        /// another way.
        /// </summary>
        private string resultSql;
        private QueryGrid aggregationGrid;
        private QueryGrid criteriaGrid;
        private QueryGrid groupByGrid;
        private TableSelectionForm tableSelectionForm;
        private global::ScintillaNET.Scintilla scriptEditor;
        private IConnectionAware connectionAware;

        private System.Windows.Forms.StatusStrip STSQL;
        private System.Windows.Forms.SplitContainer SPContainer2;
        private System.Windows.Forms.SplitContainer SPContainer1;
        private System.Windows.Forms.Panel Panel3;
        private System.Windows.Forms.Panel PNScript;
        private System.Windows.Forms.TabControl TCPanels;
        private System.Windows.Forms.TabPage TPGridCriteria;
        private System.Windows.Forms.TabPage TPAggregation;
        private System.Windows.Forms.TabPage TPGroupBy;
        private System.Windows.Forms.Timer TmrIni;
        private System.Windows.Forms.Panel pnlCanvas;
        private System.Windows.Forms.Panel PNTop;
        private TransparentImageButton BTAddTable;
        private TransparentImageButton BTBack;
        private System.Windows.Forms.CheckBox CBSyntax;
        private System.Windows.Forms.CheckBox CBShowNativeSQL;

        #endregion

        #region Methods

        private delegate void RefreshCallback();

        /// <summary>
        /// Joins the select parts, the table clause and the where section with Logger.NewLine,
        /// leaving out a blank where section. When an aggregation list exists and ClauseSql is not
        /// blank, Strings.WHERE and ClauseSql are appended last.
        /// </summary>
        private void RefreshSql()
        {
            var sqlBuilder = new StringBuilder();

            ScriptParts scriptParts = BuildSelectParts();
            string ownershipInPart = BuildTableClause();
            string crit = BuildWhereSection();

            sqlBuilder.Append( scriptParts.FullSql );
            sqlBuilder.Append( Logger.NewLine );
            sqlBuilder.Append( ownershipInPart );

            if ( !string.IsNullOrWhiteSpace( crit ) )
            {
                sqlBuilder.Append( Logger.NewLine );
                sqlBuilder.Append( crit );
            }

            if ( scriptParts.HasAggregation
            && !string.IsNullOrWhiteSpace( scriptParts.ClauseSql ) )
            {
                sqlBuilder
                .Append( Logger.NewLine )
                .Append( Strings.WHERE )
                .Append( scriptParts.ClauseSql )
				;
            }
			
			// A queued refresh can run after the editor is disposed, so this is checked before
			// writing.
			if (false == scriptEditor.IsDisposed)
			{
				try
				{
					// With Show Native SQL checked, the text goes through the database's
					// GetNativeSql. An exception there or while setting the text is logged, and
					// the editor keeps its old text.
					scriptEditor.Text
					=
						CBShowNativeSQL.Checked
						?
							database.GetNativeSql( sqlBuilder.ToString() )
						:
							sqlBuilder.ToString()
						;
				}
				catch (Exception exc)
				{

                    // To be more gracious

                    Logger.Log
                    (
                        Logger.LogLevel.Error2,
                        "Caught error displaying routine text: " + exc.Message
                    );
				}
            }
        }

        /// <summary>
        /// Runs once from the constructor: builds the three grids, registers this form on the
        /// criteria and aggregation grids, and wires all event handlers.
        /// </summary>
        private void InitializeControls()
        {
            // Establish the control's images

			BTBack.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Back);
            BTAddTable.Image = ImageCatalog.GetInstance().GetImage( ImageCatalog.ImageKey.AddTable );

            criteriaGrid = new QueryGrid( QueryGrid.GridMode.Criteria )
			{
				Dock = DockStyle.Fill,
			};

            TPGridCriteria.Controls.Add( criteriaGrid );

            criteriaGrid.SetChangeListener( this );

			aggregationGrid = new QueryGrid( QueryGrid.GridMode.Output )
			{
				Dock = DockStyle.Fill,
			};
			TPAggregation.Controls.Add( aggregationGrid );

            aggregationGrid.SetChangeListener( this );

			groupByGrid = new QueryGrid( QueryGrid.GridMode.Summary )
			{
				Dock = DockStyle.Fill,
			};

            TPGroupBy.Controls.Add( groupByGrid );

			// The group-by tab is taken out of the tab control, so groupByGrid is built but not
			// shown, and it has no change listener.
			TCPanels.Controls.Remove(TPGroupBy);
		
			// Set Title properties for this form			
			this.Text = Strings.SqlWizard;
			
			this.FormClosing += SqlWizardForm_FormClosing;

			this.TmrIni.Tick += TmrIni_Tick;

			this.BTBack.Click += BTBack_Click;
            this.BTAddTable.Click += BTAddTable_Click;

			this.pnlCanvas.AutoScroll = true;
			this.pnlCanvas.Paint += pnlCanvas_Paint;

            // Both checkboxes change how the SQL is built, so either one queues a refresh.
            this.CBSyntax.CheckStateChanged += CheckBox_CheckStateChanged;
			this.CBShowNativeSQL.CheckStateChanged += CheckBox_CheckStateChanged;
        }

        /// <summary>
        /// Returns the table name itself if unused, else the first of name1 to name99 not yet
        /// taken. Example: with Orders and Orders1 used, Orders2 is returned and recorded. If all
        /// 100 are taken, the plain name is returned without being recorded.
        /// </summary>
        private string GetUniqueAlias( TableInfo clsTableData )
        {
            string auTableName = clsTableData.TableName;

            if ( !usedAliases.Contains( auTableName ) )
            {
                usedAliases.Add( auTableName );
                return auTableName;
            }

            for ( int index = 1; index < 100; index++ )
            {
                if ( !usedAliases.Contains( string.Concat( auTableName, index ) ) )
                {
                    usedAliases.Add( string.Concat( auTableName, index ) );
                    return auTableName + index;
                }
            }

            return auTableName;
        }

        private string BuildTableClause()
        {
            var sqlBuilder = new StringBuilder();

            int controlCount = pnlCanvas.Controls.Count;
            // Join syntax is used only with more than one box. With SQL syntax off and several
            // boxes, BuildWhereSection writes the links instead.
            if ( CBSyntax.Checked && controlCount > 1 )
            {
                return BuildJoinClause( sqlBuilder );
            }

			bool flag = true;

            // The loop casts each control, so every control on pnlCanvas must be a ColumnDragForm.
            // The first box follows Strings.SELECT and each later one Strings.FROMNewLine;
            // BuildTableName is told whether there are several boxes.
            foreach ( ColumnDragForm ctlTableBox in pnlCanvas.Controls )
            {
                if ( flag )
                {
                    flag = false;

					sqlBuilder.Append(Strings.SELECT);
				}
				else
				{
					sqlBuilder.Append(Strings.FROMNewLine);
				}

				sqlBuilder.Append( ctlTableBox.BuildTableName( controlCount > 1 ) );
				
            }

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// The first link writes both of its tables and their join term. Each later link wraps
        /// everything built so far in parentheses and adds its table not yet in (both when neither
        /// is) through GetJoinTableName, so nesting grows by one level per such link; a link
        /// between two tables already in adds its term to the last one. With no links, only the
        /// SELECT prefix is returned.
        /// </summary>
        private string BuildJoinClause( StringBuilder sqlBuilder )
        {
            bool flag = true;
            // Bracket-quoted qualified names of tables already written; decides whether a link
            // brings in a new table.
            var includedNames = new HashSet<string>();
            // Where the last join term ends in sqlBuilder.
            int termEnd = 0;

            // Example with links A–B, B–C, A–C in that order. The first writes A and B with their
            // term. The second finds C missing, wraps the text in parentheses and adds C through
            // GetJoinTableName. The third finds both present and inserts AND plus its term inside
            // the last join.
            foreach ( LinkComparer cls in joinObjects )
            {
                string joinText;

                if ( flag )
                {
                    joinText
                    = " " + Strings.FROM_
                    + cls.GetFromTable().QuoteQualifiedName(Strings.Brackets)
                    + Strings.As + cls.GetFromTable().Alias
                    + Strings.FROM_NewLine
                    + cls.GetToTable().QuoteQualifiedName(Strings.Brackets)
                    + Strings.As + cls.GetToTable().Alias
                    + Strings.FROM_NewLine_CrossJoin
                    + cls.GetJoinTerm()
                    + Strings.CloseParenthesis;

                    flag = false;

                    includedNames.Add( cls.GetFromTable().QuoteQualifiedName(Strings.Brackets) );
                    includedNames.Add( cls.GetToTable().QuoteQualifiedName(Strings.Brackets) );

                    sqlBuilder.Append( joinText );
                    // termEnd sits just before the closing parenthesis, so later AND terms land
                    // inside it.
                    termEnd = sqlBuilder.Length - Strings.CloseParenthesis.Length;
                }
                else if ( includedNames.Contains( cls.GetFromTable().QuoteQualifiedName(Strings.Brackets) )
                    && includedNames.Contains( cls.GetToTable().QuoteQualifiedName(Strings.Brackets) ) )
                {
                    // Both tables are joined already (a second key between them, or a ring of
                    // keys): the term is added to the last join term instead of the table
                    // coming in a second time.
                    joinText = " AND " + cls.GetJoinTerm();
                    sqlBuilder.Insert( termEnd, joinText );
                    // Moving termEnd past the inserted text keeps further terms for the same join
                    // in the order they arrive.
                    termEnd += joinText.Length;
                }
                else
                {
                    joinText
                    = Strings.FROM_NewLine
                    + this.GetJoinTableName( includedNames, cls ) + Strings.FROM_NewLine_CrossJoin + cls.GetJoinTerm();

                    // The previous text is wrapped as a whole, so the new table joins onto all
                    // earlier joins combined.
                    string fullStr
                    = Strings.OpenParenthesisNewLine
                    + sqlBuilder
                    + joinText
                    + Strings.CloseParenthesis_NewLine;

                    sqlBuilder.Clear();
                    sqlBuilder.Append( fullStr );
                    // termEnd now points before the closing part of this new nesting level.
                    termEnd = sqlBuilder.Length - Strings.CloseParenthesis_NewLine.Length;
                }
            }

            return Strings.SELECT + sqlBuilder;
        }

        /// <summary>
        /// Called by ShowWizard on each showing. A fresh editor replaces whatever PNScript held,
        /// and RefreshSql writes into the current one.
        /// </summary>
        private void CreateScriptEditor()
        {
            scriptEditor = new global::ScintillaNET.Scintilla();
            StyleManager.ApplyEditorStyles( scriptEditor );

            this.scriptEditor.Dock = DockStyle.Fill;

            PNScript.Controls.Clear();
            PNScript.Controls.Add( scriptEditor );
        }

        /// <summary>
        /// Output of BuildSelectParts. FullSql is the select text, ClauseSql the column part kept
        /// for aggregation, and HasAggregation tells whether the aggregation grid gave a select
        /// list.
        /// </summary>
        private class ScriptParts
        {
            internal string FullSql;
            internal string ClauseSql;
            internal bool HasAggregation;
        }
        /// <summary>
        /// Writes Strings.OpenParenthesis, then each box's column clause, skipping empty ones and
        /// separating the rest with Strings.FROMNewLine. Each box is told whether there are several
        /// boxes and whether the aggregation list is empty.
        /// </summary>
        private ScriptParts BuildSelectParts()
        {
            var sqlBuilder = new StringBuilder();
            string theLinkStr = aggregationGrid.BuildSelectList();

			var result = new ScriptParts
			{
				HasAggregation = false == string.IsNullOrEmpty( theLinkStr ),
			};

			sqlBuilder.Append( Strings.OpenParenthesis );

            var flag = true;
            int controlCount = pnlCanvas.Controls.Count;

            foreach (ColumnDragForm ctlTableBox in pnlCanvas.Controls)
            {
                string joinStr
                = ctlTableBox.BuildColumnClause
                (
                    controlCount > 1,
                    string.IsNullOrEmpty( theLinkStr )
                );

                if ( string.IsNullOrEmpty( joinStr ) )
                    continue;

                if ( flag )
                {
                    flag = false;
                }
                else
                {
                    sqlBuilder.Append( Strings.FROMNewLine );
                }

                sqlBuilder.Append( joinStr );
            }

            // ClauseSql is the text from index 7 on, taken before the aggregation list is added.
            // The list then follows, with a separator only if a column clause was written.
            if ( result.HasAggregation )
            {
                result.ClauseSql
                = sqlBuilder
                    .ToString()
                    .Substring
                    (
                        7
                    );

                if ( flag )
                {
                    sqlBuilder.Append( theLinkStr );
                }
                else
                {
                    sqlBuilder.Append( Strings.FROMNewLine ).Append( theLinkStr );
                }
            }

            result.FullSql = sqlBuilder.ToString();
            return result;
        }

        /// <summary>
        /// Starts from the criteria grid's where clause. Links are added only when SQL syntax is
        /// off and there are several boxes; otherwise BuildJoinClause writes them or there is at
        /// most one box.
        /// </summary>
        private string BuildWhereSection()
        {
            string theFromSection
            = this.criteriaGrid.BuildWhereClause();

			int controlCount = pnlCanvas.Controls.Count;
            if ( CBSyntax.Checked || controlCount <= 1)
			{
				// Nothing more to do
                return theFromSection;
            }

            bool isFirst = true;
            // With no criteria, Strings.Add_WHERE starts the section and the first term uses the
            // opening form. With criteria present, every term uses the continuing form.
            if ( string.IsNullOrEmpty( theFromSection ) )
            {
                theFromSection = Strings.Add_WHERE;
            }
            else
            {
                isFirst = false;
            }

            foreach ( LinkComparer dataJoin in this.joinObjects )
            {
                if ( isFirst )
                {
                    // Start a new clause 

                    theFromSection
                    += Strings.OpenParenthesisNewLine + dataJoin.GetJoinTerm() + Strings.Join_CloseParenthesis;

                    isFirst = false;
                }
                else
                {
                    theFromSection
                    += Strings.FROM_NewLine_CrossJoin + dataJoin.GetJoinTerm() + Strings.Join_CloseParenthesis;
                }
            }

            return theFromSection;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called for each showing. It resets aliases and the result, stores the connection and
        /// table lists, builds a fresh editor and starts the timer that opens the table picker. It
        /// then blocks in ShowDialog until the form closes or hides.
        /// </summary>
        public String ShowWizard
        (
            IWin32Window hostWindow,
            IConnectionAware sqlDesigner,
            Database3 rdbmsServer,
            ConnParamHolder connectionParams,
            List<TableInfo> includedTables,
            List<TableInfo> excludedTables
        )
        {
            this.includedTables = includedTables;
            this.excludedTables = excludedTables;

            usedAliases.Clear();
            this.connectionParams = connectionParams;
            connectionAware = sqlDesigner;
            database = rdbmsServer;

            // This is set to null so that the caller knows whether the form
            // was cancelled
            resultSql = null;

            StartPosition = FormStartPosition.CenterParent;

			CreateScriptEditor();
            TmrIni.Enabled = true;
            ShowDialog( hostWindow );

			return resultSql;
        }

        /// <summary>
        /// Draws a four-point line that leaves and enters horizontally, stepping 13 pixels out from
        /// each end. Example: from (100, 50) to (300, 80) gives (100, 50), (113, 50), (287, 80),
        /// (300, 80). When from lies right of to, the step and label offset flip. Coloured
        /// overrides bolded for the pen.
        /// </summary>
        private void DrawJoinLine
        (
            Point fromXY,
            Point toXY,
            System.Drawing.Graphics drawObj,
            bool placeLabels,
            bool coloured,
            bool bolded
        )
        {

			// Draw a line between the two points

			int adjustor = 13;
            int defaultOffset = 3;

            if ( fromXY.X > toXY.X )
            {
                adjustor = adjustor * -1;
                defaultOffset = -7;
            }

            var joinPoints = new Point[4];
            joinPoints[0] = fromXY;
            joinPoints[1] = new Point( fromXY.X + adjustor, fromXY.Y );
            joinPoints[2] = new Point( toXY.X - adjustor, toXY.Y );
            joinPoints[3] = toXY;

            Pen penObj = GraphicsResources.SlateGrayPen;

            if (bolded)
                penObj = GraphicsResources.Red2PxPen;

            if (coloured)
                penObj = GraphicsResources.Black3PxPen;

            drawObj.DrawLines( penObj, joinPoints );

            // Labels go near the first and third points, offset by defaultOffset in x and by its
            // absolute value in y.
            if ( placeLabels )
            {
                drawObj.DrawString
                (
                    Strings.Even,
                    this.Font,
                    Brushes.Black,
                    joinPoints[0].X + defaultOffset,
                    (joinPoints[0].Y + Math.Abs(defaultOffset))
                );

                drawObj.DrawString
                (
                    Strings.Odd,
                    this.Font,
                    Brushes.Black,
                    joinPoints[2].X + defaultOffset,
                    (joinPoints[2].Y + Math.Abs(defaultOffset))
                );
            }
        }

        /// <summary>
        /// Returns the first box whose table matches owner and name, or null when none does.
        /// </summary>
        private ColumnDragForm FindTableBox( string tableOwner, string tableName )
        {

            foreach ( ColumnDragForm jControl in pnlCanvas.Controls)
            {
                TableInfo tableInstance = jControl.GetTable();

                if ( tableInstance.MatchesOwnerAndName( tableOwner, tableName ) == true )
                {
                    return jControl;
                }
            }

			return null;
        }

        /// <summary>
        /// Places a new box 50 pixels right of the rightmost box, with 10 as the floor. Example:
        /// boxes with Right 200 and 350 give 400; an empty canvas gives 60.
        /// </summary>
        private int GetNextLeft()
        {
            int newLeft = 10;

            foreach ( ColumnDragForm houseControl in pnlCanvas.Controls )
            {
                if ( houseControl.Right > newLeft )
                {
                    newLeft = houseControl.Right;
                }
            }

            return newLeft + 50;
        }

        /// <summary>
        /// Returns the text for whichever of the link's tables is not yet in alreadyIncluded and
        /// records it, adding the alias when prependNewLine is true. If the from table is missing,
        /// it is added first. The to table is then handled by calling this method again, which
        /// finds from present and takes the second path.
        /// </summary>
        private string GetJoinTableName( HashSet<string> alreadyIncluded, LinkComparer joinObject, bool prependNewLine = true)
        {

            if ( alreadyIncluded.Contains( joinObject.GetFromTable().QuoteQualifiedName(Strings.Brackets) ) == false )
            {
                alreadyIncluded.Add( joinObject.GetFromTable().QuoteQualifiedName(Strings.Brackets) );
				// When the other table is not in yet either (a chain with no key to the tables
				// before it), it comes in here too, joined to this one on the link's term.
				string otherTable = alreadyIncluded.Contains( joinObject.GetToTable().QuoteQualifiedName(Strings.Brackets) ) ? ""
					: Strings.FROM_NewLine + this.GetJoinTableName( alreadyIncluded, joinObject, prependNewLine ) + Strings.FROM_NewLine_CrossJoin + joinObject.GetJoinTerm();
				if (prependNewLine)
				{
					// All okay

					return joinObject.GetFromTable().QuoteQualifiedName(Strings.Brackets) + Strings.As + joinObject.GetFromTable().Alias + otherTable;
				}
				else
					return joinObject.GetFromTable().QuoteQualifiedName(Strings.Brackets) + otherTable;

			}

			// Got here because already exists
			//   Ensure that the other object is not already present

			try
            {
                // HashSet.Add returns false for a name already present rather than throwing.
                alreadyIncluded.Add( joinObject.GetToTable().QuoteQualifiedName(Strings.Brackets) );
            }
            catch ( Exception exc )
            {
                		Logger.Log(Logger.LogLevel.Error2, "Cannot add object to list of existing items: " + exc.Message);
            }


			if (prependNewLine)
			{
				// All okay

				return joinObject.GetToTable().QuoteQualifiedName(Strings.Brackets) + Strings.As + joinObject.GetToTable().Alias;
			}
			else
				return joinObject.GetToTable().QuoteQualifiedName(Strings.Brackets);
		}

        /// <summary>
        /// Relies on tableSelectionForm, which the first timer tick creates.
        /// </summary>
        private void BTAddTable_Click( object sender, EventArgs e )
        {
	        // Show the filter

	        tableSelectionForm.ShowForBrowsing
	        (
		        includedTables,
		        excludedTables,
		        this,
		        this,
		        true
	        );
        }

        private void CheckBox_CheckStateChanged( object sender, EventArgs e )
        {
            QueueSqlRefresh();
        }

        /// <summary>
        /// The table picker is not in components, so it is disposed here. It is null if the form
        /// closes before the timer fires.
        /// </summary>
        private void SqlWizardForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            if( tableSelectionForm != null )
            {
                tableSelectionForm.Dispose();
            }
        }

        /// <summary>
        /// Each link draws itself with the clip rectangle, so lines follow the current box
        /// positions.
        /// </summary>
        private void pnlCanvas_Paint( object sender, PaintEventArgs e )
        {
            Rectangle clipRectangle
            = e.ClipRectangle;

            Graphics drawObj = e.Graphics;

            foreach ( LinkComparer sqlJoinObject in joinObjects )
            {
                sqlJoinObject.DrawPlain
                (
                    drawObj,
                    clipRectangle
                );
            }
        }

        /// <summary>
        /// Hiding ends the modal ShowDialog, so ShowWizard returns this text.
        /// </summary>
        private void BTBack_Click( object sender, EventArgs e )
        {

            // The user wants to return to measure
            resultSql = this.scriptEditor.Text;
            this.Hide();
        }

        /// <summary>
        /// Repaint so link lines follow a moved box.
        /// </summary>
        private void TableBox_Move( object sender, EventArgs e )
        {

            // If it is a control
            if ( sender is ColumnDragForm == false )
            {
                return;
            }

            pnlCanvas.Invalidate();
        }

        private void TmrIni_Tick( object sender, EventArgs e )
        {

            // Disabled first so the picker opens only once, about 500 ms after ShowWizard starts
            // the timer.
            TmrIni.Enabled = false;

            tableSelectionForm = new TableSelectionForm();

            tableSelectionForm.ShowForBrowsing
            (
                includedTables,
                excludedTables,
                this,
                this,
                true
            );
        }

        protected override bool ProcessCmdKey(ref Message thisMessage, Keys keyPressed)
        {

            // Escape closes without setting resultSql, so ShowWizard returns null.
            if ( keyPressed == Keys.Escape )
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey( ref thisMessage, keyPressed );
        }
        /// <summary>
        /// Called from the constructor after InitializeComponent, replacing designer texts with
        /// resource strings.
        /// </summary>
        private void UpdateLanguageStrings()
        {
            // Update Language string object resources

            STSQL.Text = Strings.Statusstrip;

            // Tab strips and mail panels
            BTAddTable.Text = Strings.AddTable;
            BTBack.Text = Strings.Return;
            TPGridCriteria.Text = Strings.Criteria;
            TPAggregation.Text = Strings.Aggregation;
            TPGroupBy.Text = Strings.GroupBy;

            // General checkboxes
            CBShowNativeSQL.Text = Strings.ShowNativeSql;
            CBSyntax.Text = Strings.SqlSyntax;

			Text = Strings.SqlWizard;
        }
        #endregion
    }
}
