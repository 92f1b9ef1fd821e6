/*
 * A panel pairs a virtual-mode grid with two image buttons: one click appends a block of rows and
 * the other merges the last rows back. The constructor builds the controls, sets the button
 * images, then wires the grid and button events. Any change in the grid's rows raises the
 * completed event to its subscribers. Callers seed the grid once through SelectRow, then read
 * results back through BuildRows or GetSelectedRecord.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Controls;
using Resources2;

namespace Dialogs
{
	/// <summary>
	/// Wizard page listing sample rows in a grid, raising a completed notification whenever the
	/// grid's rows change.
	/// </summary>
	public class SampleGridPage : BorderedPanel
	{
		private IContainer components = null;

		private Label introLabel;

		private RangeGrid rowsGrid;

		private TransparentImageButton moreRowsButton;
		private TransparentImageButton fewerRowsButton;

		/// <summary>
		/// Set by the first SelectRow call and never cleared, so the grid is reset at most once per
		/// page.
		/// </summary>
		private bool initialized;

		/// <summary>
		/// Backing delegate for the completed notification; it changes only through the
		/// compare-and-swap loops below.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EventHandler completed;

		/// <summary>
		/// Adds a handler by compare-and-swap, retrying until no other thread replaced the delegate
		/// between the read and the swap.
		/// </summary>
		public void AddCompleted(EventHandler handler)
		{
			EventHandler eventHandler = completed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, handler);
				// CompareExchange returns the value it found; if that differs from the snapshot,
				// another thread changed the field, and the loop retries with that newer value.
				eventHandler = Interlocked.CompareExchange(ref completed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// Same retry loop as AddCompleted, removing the handler instead.
		/// </summary>
		public void RemoveCompleted(EventHandler handler)
		{
			EventHandler eventHandler = completed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref completed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public SampleGridPage()
		{
			// This must run first, because the later lines use the controls it creates.
			InitializeComponent();
			InitializeImages();
			rowsGrid.RowsChanged += OnRowsChanged;
			moreRowsButton.Click += OnMoreRowsClick;
			fewerRowsButton.Click += OnFewerRowsClick;
		}

		/// <summary>
		/// Hands the column list straight to the grid, which builds the table from its current
		/// rows.
		/// </summary>
		public ResultTable BuildRows(List<string> columns)
		{
			return rowsGrid.BuildResultTable(columns);
		}

		private void OnRowsChanged(object sender, EventArgs e)
		{
			// With no subscribers the field is null, so nothing is raised.
			if (completed != null)
			{
				EventArgs args = new EventArgs();
				completed(this, args);
			}
		}

		private void InitializeImages()
		{
			moreRowsButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.AddRowsIcon);
			fewerRowsButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.RemoveRowsIcon);
			// Replaces the MiddleLeft alignment set in InitializeComponent; this works only
			// because the constructor calls this method afterwards.
			moreRowsButton.ImageAlign = ContentAlignment.MiddleCenter;
			fewerRowsButton.ImageAlign = ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Only the first call resets the grid; later calls return at once, so the limit cannot
		/// change after that.
		/// </summary>
		public void SelectRow(int limit)
		{
			if (initialized)
			{
				return;
			}
			initialized = true;
			rowsGrid.ResetWithLimit(limit);
		}

		private void OnMoreRowsClick(object sender, EventArgs e)
		{
			// Each click adds one block of rows; the fewer-rows button merges the last rows back.
			rowsGrid.AppendBlock();
		}

		private void OnFewerRowsClick(object sender, EventArgs e)
		{
			rowsGrid.MergeLastRows();
		}

		public IResultSet GetSelectedRecord()
		{
			return rowsGrid.GetSource();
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
			introLabel = new Label();
			rowsGrid = new RangeGrid();
			moreRowsButton = new TransparentImageButton();
			fewerRowsButton = new TransparentImageButton();
			((ISupportInitialize)rowsGrid).BeginInit();
			SuspendLayout();
			introLabel.AutoSize = true;
			introLabel.Location = new Point(16, 13);
			introLabel.MaximumSize = new Size(540, 0);
			introLabel.Name = LazyStringTable.PrimaryLabelName();
			introLabel.Size = new Size(531, 26);
			introLabel.TabIndex = 0;
			introLabel.Text = LazyStringTable.SampleGridIntroText();
			rowsGrid.AllowUserToAddRows = false;
			rowsGrid.AllowUserToResizeRows = false;
			rowsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			rowsGrid.Location = new Point(19, 43);
			rowsGrid.Name = LazyStringTable.SampleGridName();
			rowsGrid.Size = new Size(503, 142);
			rowsGrid.TabIndex = 1;
			rowsGrid.VirtualMode = true;
			moreRowsButton.ImageAlign = ContentAlignment.MiddleLeft;
			moreRowsButton.Location = new Point(537, 68);
			moreRowsButton.Name = LazyStringTable.MoreRowsButtonName();
			moreRowsButton.Size = new Size(28, 28);
			moreRowsButton.TabIndex = 2;
			moreRowsButton.TransparentColor = Color.White;
			moreRowsButton.UseVisualStyleBackColor = true;
			fewerRowsButton.ImageAlign = ContentAlignment.MiddleLeft;
			fewerRowsButton.Location = new Point(537, 133);
			fewerRowsButton.Name = LazyStringTable.FewerRowsButtonName();
			fewerRowsButton.Size = new Size(28, 28);
			fewerRowsButton.TabIndex = 3;
			fewerRowsButton.TransparentColor = Color.White;
			fewerRowsButton.UseVisualStyleBackColor = true;
			base.Controls.Add(fewerRowsButton);
			base.Controls.Add(moreRowsButton);
			base.Controls.Add(rowsGrid);
			base.Controls.Add(introLabel);
			base.Name = LazyStringTable.SampleGridPageName();
			base.Size = new Size(582, 202);
			((ISupportInitialize)rowsGrid).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
