/*
 * Owner-drawn WinForms controls that paint a ListItem's image, main text and optional secondary
 * text, plus a button, a data-type grid and a panel with a raised border. ListItem carries per-row
 * state: image index, bold, strikeout, hint, tag and brush. The list boxes and the combo box read
 * that state in their OnDrawItem overrides and fall back to plain ToString text when drawing
 * throws. Both list boxes share one hover tooltip scheme: InitializeTips must be called first to
 * create the tooltip and timer and hook the mouse events, after which mouse moves track the
 * hovered row and the timer tick shows that row's Hint. ColumnListBox fills an ImageListBox from a
 * table's columns, and DataTypeGrid builds fixed columns around a combo of sorted type names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using WinSQL.Logic;
using System.Diagnostics;
using App.Connections;
using Resources2;
using Controls;

namespace Controls
{
	/// <summary>
	/// Button that paints its Image centred, with TransparentColor keyed out, and then runs the
	/// base button paint.
	/// </summary>
	public class TransparentImageButton : System.Windows.Forms.Button
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Drawing.Color transparentColor;
		[Description("Transparent color for the Image property"), Browsable(true), Category("Appearance")]
		public System.Drawing.Color TransparentColor { get { return this.transparentColor; } set { this.transparentColor = value; } }
		public TransparentImageButton()
		{
			// White is the default key colour, so white pixels in the image become transparent
			// unless TransparentColor is changed.
			this.TransparentColor = System.Drawing.Color.White;
			this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		}
		/// <summary>
		/// Clears the Selectable style, so the button can no longer receive focus.
		/// </summary>
		public void DisableSelection()
		{
			this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
		}
		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e)
		{
			if (this.Image != null)
			{
				try
				{
					// The cast throws when Image is not a Bitmap, and that case lands in the catch
					// and is logged. MakeTransparent changes this bitmap, which is the Image
					// object itself, on every paint.
					System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)this.Image; bitmap.MakeTransparent( this.TransparentColor);
					// Centres the image: on a 100x30 button with a 16x16 bitmap, x = (100-16)/2 =
					// 42 and y = (30-16)/2 = 7. A bitmap larger than the button gives negative
					// offsets and is clipped.
					int x = (this.Width - bitmap.Width) / 2; int y = (this.Height - bitmap.Height) / 2;
					e.Graphics.DrawImage(bitmap, x, y);
				}
				catch (System.Exception ex) { Logger.A(LazyStringTable.anr()+ ex.Message); }
			}
			base.OnPaint(e);
		}
	}
}

namespace Dialogs
{
	/// <summary>
	/// List box of a table's columns, each row showing the column name with its data type as
	/// secondary text and keeping the DBColumn as the item's tag.
	/// </summary>
	public sealed class ColumnListBox : ImageListBox
	{
		private System.ComponentModel.IContainer components = null;
		public ColumnListBox ( )
		{
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			// The image list is assigned here, and the image index 4 used in LoadColumns refers
			// into it.
			base.Images = ImageCatalog.A( ).a( );
			InitializeComponent();
			// Set after DrawMode is OwnerDrawFixed, so every row is 16 pixels high.
			this.ItemHeight = 16;
		}
		/// <summary>
		/// Appends one row per column without clearing existing items, so the return value is the
		/// total item count, not just the rows added. A table with null Columns adds nothing and
		/// returns 0 even if the box already has items.
		/// </summary>
		public int LoadColumns( TableInfo table )
		{
			if ( table.Columns == null ) { return 0; }
			foreach ( DBColumn column in table.Columns )
			{
				// The four-argument ListItem constructor takes the secondary text first: the type
				// with its length becomes secondary text and ColumnName the main text, with image
				// 4 and the column as tag.
				ListItem item = new ListItem( column.PrintColumnDataTypeWithLength( false, false), column.ColumnName, 4, column );
				this.Items.Add( item );
			}
			return Items.Count;
		}
		/// <summary>
		/// Hides the base Images property with a method that returns the selected row's DBColumn,
		/// or null when nothing is selected or the tag is not a DBColumn.
		/// </summary>
		public new DBColumn Images( )
		{
			ListItem item = ( SelectedItem as ListItem );
			if ( item == null ) { return null; }
			return item.GetTag( ) as DBColumn;
		}
		/// <summary>
		/// Selects the first row whose column name matches with an ordinal, case-insensitive
		/// comparison and returns true. Rows that are not ListItems, or whose tag is not a
		/// DBColumn, are skipped. Returns false and leaves the selection unchanged when nothing
		/// matches.
		/// </summary>
		public bool SelectColumnByName( string columnName )
		{
			for (int index = 0;index<Items.Count;index++)
			{
				ListItem item = Items[index] as ListItem; if ( item == null ) { continue; }
				DBColumn column = item.GetTag( ) as DBColumn; if ( column == null ) { continue; }

				if ( column.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
				{
					this.SelectedIndex = index;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// components is created by InitializeComponent and disposed only on the disposing path,
		/// before the base list box releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing  && components != null ) { components.Dispose( ); }
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}

namespace Controls
{
	/// <summary>
	/// Checked list box that owner-draws a check image, the item image and the text, and can strike
	/// items out on double-click. It also offers hover tooltips and a check-all/invert context
	/// menu.
	/// </summary>
	class ImageCheckedListBox : System.Windows.Forms.CheckedListBox
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Windows.Forms.ImageList images;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool toggleOnDoubleClick;
		/// <summary>
		/// Created on the first struck-out row from the Font at that moment and then reused, so a
		/// later Font change does not rebuild it.
		/// </summary>
		protected System.Drawing.Font strikeFont = null;
		System.Windows.Forms.ToolTip toolTip;
		System.Windows.Forms.Timer tipTimer;
		/// <summary>
		/// Tooltip state: tracking is true while the cursor is over some row, hoverIndex is that
		/// row, and tipShown becomes true once that row's hint has been set.
		/// </summary>
		bool tipShown;
		bool tracking;
		int hoverIndex;

		internal System.Windows.Forms.ImageList Images { get { return this.images; } set { this.images = value; } }
		internal bool ToggleOnDoubleClick { get { return this.toggleOnDoubleClick; } set { this.toggleOnDoubleClick = value; } }
		/// <summary>
		/// CheckOnClick makes a single click toggle the check mark.
		/// </summary>
		internal ImageCheckedListBox()
			: base()
		{ this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed; this.CheckOnClick = true; }
		/// <summary>
		/// Tooltips stay off until this runs, because the mouse handlers return early while toolTip
		/// is null. The timer interval follows the system mouse hover time.
		/// </summary>
		internal void InitializeTips( )
		{
			toolTip = new System.Windows.Forms.ToolTip();
			tipTimer = new System.Windows.Forms.Timer() { Interval = System.Windows.Forms.SystemInformation.MouseHoverTime };
			this.tipTimer.Tick += new System.EventHandler(this.OnTipTimerTick);
			this.tracking = false;
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnListMouseMove);
			this.MouseLeave += new System.EventHandler(this.OnListMouseLeave);
		}
		/// <summary>
		/// Leaving the control resets tracking, so the next entry starts a fresh hover delay.
		/// </summary>
		private void OnListMouseLeave(object sender, System.EventArgs e)
		{
			if (this.toolTip == null) { return; }
			this.tracking = false;
			this.tipShown = false;
			this.tipTimer.Stop();
		}
		private void OnListMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.toolTip == null) { return; }
			// Uses the current cursor position converted to client coordinates rather than
			// e.Location. IndexFromPoint returns -1 when the point is below the last row.
			System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
			point = PointToClient(point);
			int index = IndexFromPoint(point);
			// Off any row: hide the tip and stop the timer.
			if (index == -1)
			{
				toolTip.Hide(this);
				this.tracking = false;
				this.tipShown = false;
				this.tipTimer.Stop();
			}
			else if (this.tracking == false)
			{
				// First row entered: remember it and start the hover delay.
				hoverIndex = index;
				this.tracking = true;
				tipTimer.Start();
			}
			else if (index == hoverIndex) { return; }
			else
			{
				// Moved to a different row: restart the delay from zero for the new row and hide
				// the previous row's tip.
				this.hoverIndex = index;
				tipTimer.Stop();
				tipTimer.Start();
				this.toolTip.Hide(this);
				tipShown = false;

			}
		}
		/// <summary>
		/// Fires after the hover delay and on each later interval while the timer runs, and
		/// tipShown keeps it from setting the same tip again. The index is checked against
		/// Items.Count because items may have been removed since the hover began. Only ListItem
		/// rows supply a hint.
		/// </summary>
		private void OnTipTimerTick(object sender, EventArgs e)
		{
			if (this.tipShown == false && hoverIndex != -1 && hoverIndex < this.Items.Count)
			{
				ListItem item = this.Items[hoverIndex] as ListItem;
				if (item != null) { this.toolTip.SetToolTip(this, item.Hint); this.tipShown = true; }
			}
		}
		/// <summary>
		/// Replaces any existing ContextMenuStrip with a two-entry menu wired to CheckAllItems and
		/// InvertAllChecks.
		/// </summary>
		internal void CreateContextMenu()
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			ToolStripItem checkAllItem = menu.Items.Add(LazyStringTable.ajb());
			checkAllItem.Click += this.CheckAllItems;
			ToolStripItem invertItem = menu.Items.Add(LazyStringTable.anS());
			invertItem.Click += this.InvertAllChecks;
			this.ContextMenuStrip = menu;
		}
		/// <summary>
		/// Flips each item's check state. It has the Click handler signature, and neither argument
		/// is read.
		/// </summary>
		public void InvertAllChecks( object sender, System.EventArgs e)
		{
			for (int i = 0; i< this.Items.Count; i++)
			{
				this.SetItemChecked(i, !this.GetItemChecked(i));
			}
		}
		/// <summary>
		/// Checks every item; items that are already checked stay checked.
		/// </summary>
		public void CheckAllItems( object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.Items.Count; i++)
			{
				this.SetItemChecked(i, true);
			}
		}
		/// <summary>
		/// When ToggleOnDoubleClick is set, flips Strikeout on the selected ListItem and
		/// invalidates, so the row redraws with or without the strike font. Otherwise only the base
		/// handler runs.
		/// </summary>
		protected override void OnMouseDoubleClick( System.Windows.Forms.MouseEventArgs e )
		{
			if ( !this.ToggleOnDoubleClick ) { base.OnMouseDoubleClick( e ); return; }
			ListItem item = this.SelectedItem as ListItem;
			if ( item != null ) { item.Strikeout = !item.Strikeout; }
			base.OnMouseDoubleClick( e );
			this.Invalidate( );
		}
		/// <summary>
		/// Row layout puts the check-state image at the left edge, the item image 17 pixels in, and
		/// the text after both. Rows with index -1, an empty list or no Images fall back to base
		/// drawing.
		/// </summary>
		protected override void OnDrawItem( System.Windows.Forms.DrawItemEventArgs e )
		{
			e.DrawBackground( );
			e.DrawFocusRectangle( );
			System.Drawing.Rectangle bounds = e.Bounds;
			System.Drawing.Size imageSize = ( this.Images != null ? this.Images.ImageSize : new System.Drawing.Size( 16, 16 ) );
			if ( ( ( e.Index != -1 ) && ( Items.Count != 0 ) ) && ( this.Images != null) )
			{
				try
				{
					int checkWidth = 17;
					// Checked items get image 256 and unchecked items image 257 from the same
					// ImageList as the item images.
					if ( GetItemChecked( e.Index) == true)
					this.Images.Draw( e.Graphics, bounds.Left, bounds.Top, 256 );
					else
						this.Images.Draw(e.Graphics, bounds.Left, bounds.Top, 257);
					// Direct cast: an item that is not a ListItem throws here and is drawn by the
					// catch as plain ToString text at the row's left edge.
					ListItem item = (ListItem)(this.Items[e.Index]);
					if ( item.ImageIndex != -1 ) { this.Images.Draw(e.Graphics, bounds.Left + checkWidth, bounds.Top, item.ImageIndex ); }
					if ( item.Strikeout == true )
					{
						if ( strikeFont == null ) { strikeFont = new System.Drawing.Font( this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Strikeout ); }
						// Text x = left + image width + check width, so with 16x16 images a row at
						// left 0 draws its text at 33.
						e.Graphics.DrawString(item.Text, strikeFont, System.Drawing.Brushes.LightGray, (float)( bounds.Left + imageSize.Width + checkWidth ), (float)( bounds.Top ) );
					}
					else
					{
						e.Graphics.DrawString(item.Text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), (float)( bounds.Left + imageSize.Width + checkWidth ), (float)( bounds.Top ) );
					}
					// Secondary text starts 3 pixels past the measured width of the main text and
					// is drawn with the item's TextBrush.
					if ( item.GetSecondaryText() != null ) { System.Drawing.SizeF textSize = e.Graphics.MeasureString( item.Text, e.Font ); e.Graphics.DrawString( item.GetSecondaryText(), e.Font, item.TextBrush, bounds.Left + imageSize.Width + textSize.Width + 3 + checkWidth, bounds.Top ); }
				}
				catch
				{
					e.Graphics.DrawString( e.Index != -1 ? this.Items[ e.Index ].ToString( ) : this.Text, e.Font, new System.Drawing.SolidBrush( e.ForeColor ), bounds.Left, bounds.Top );
				}
			}
			else { base.OnDrawItem( e ); }
		}

	}


}

namespace Controls
{
	/// <summary>
	/// Combo box that owner-draws ListItems with their image and secondary text; other items and
	/// the edit area draw as plain text.
	/// </summary>
	public class ImageComboBox : System.Windows.Forms.ComboBox
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Windows.Forms.ImageList images;
		public System.Windows.Forms.ImageList Images { get { return this.images; } set { this.images = value; } }
		public ImageComboBox(): base()
		{ this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed; }
		/// <summary>
		/// Text is offset by the image width only when the item has an image and Images is set. For
		/// e.Index -1, Items[-1] throws, so the catch draws this.Text instead; base.OnDrawItem then
		/// raises the DrawItem event.
		/// </summary>
		protected override void OnDrawItem( System.Windows.Forms.DrawItemEventArgs e )
		{
			e.DrawBackground( );
			e.DrawFocusRectangle( );
			System.Drawing.Rectangle bounds = e.Bounds;
			try
			{
				ListItem item = Items[e.Index] as ListItem;
				if ( item != null )
				{
					if ( item.ImageIndex != -1 && this.Images != null )
					{
						System.Drawing.Size imageSize = this.Images.ImageSize;
						this.Images.Draw( e.Graphics, bounds.Left, bounds.Top, item.ImageIndex );
						e.Graphics.DrawString( item.Text, e.Font, new System.Drawing.SolidBrush( e.ForeColor ), bounds.Left + imageSize.Width, bounds.Top );
						// Secondary text here always uses DarkGrayBrush from GraphicsResources,
						// not the item's TextBrush.
						if ( item.GetSecondaryText( ) != null ) { System.Drawing.SizeF textSize = e.Graphics.MeasureString( item.Text, e.Font ); e.Graphics.DrawString( item.GetSecondaryText( ), e.Font, GraphicsResources.DarkGrayBrush, bounds.Left + imageSize.Width + textSize.Width + 3, bounds.Top ); }
					}
					else
					{
						e.Graphics.DrawString( item.Text, e.Font, new System.Drawing.SolidBrush( e.ForeColor ), bounds.Left, bounds.Top );
					}
				}
				else
				{
					// Items that are not ListItems draw their ToString at the left edge, with no
					// image.
					e.Graphics.DrawString( e.Index != -1 ? this.Items[ e.Index].ToString( ) : this.Text, e.Font, new System.Drawing.SolidBrush( e.ForeColor ), bounds.Left, bounds.Top );
				}
			}
			catch
			{
				e.Graphics.DrawString( e.Index != -1 ? this.Items[ e.Index ].ToString( ) : this.Text, e.Font, new System.Drawing.SolidBrush( e.ForeColor ), bounds.Left, bounds.Top );
			}
			base.OnDrawItem( e );
		}
	}
}
namespace Controls
{
	/// <summary>
	/// List box for owner-drawn ListItems with an image, bold or struck-out text, secondary text
	/// and hover tooltips; ColumnListBox derives from it.
	/// </summary>
	public class ImageListBox : System.Windows.Forms.ListBox
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Windows.Forms.ImageList images;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool toggleOnDoubleClick;
		protected System.Drawing.Font boldFont = null;
		/// <summary>
		/// When true, GetItemText shows underscores as spaces, and the stored Text is unchanged.
		/// </summary>
		public bool replaceUnderscores;
		protected System.Drawing.Font strikeFont = null;
		System.Windows.Forms.ToolTip toolTip;
		System.Windows.Forms.Timer tipTimer;
		bool tipShown;
		bool tracking;
		int hoverIndex;
		public ImageListBox()
		{ this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed; }
		public System.Windows.Forms.ImageList Images { get { return this.images; } set { this.images = value; } }
		public bool ToggleOnDoubleClick { get { return this.toggleOnDoubleClick; } set { this.toggleOnDoubleClick = value; } }
		/// <summary>
		/// Same tooltip scheme as ImageCheckedListBox: tips stay off until this runs, since the
		/// mouse handlers return while toolTip is null.
		/// </summary>
		internal void InitializeTips( )
		{
			toolTip = new System.Windows.Forms.ToolTip();
			tipTimer = new System.Windows.Forms.Timer() { Interval = System.Windows.Forms.SystemInformation.MouseHoverTime };
			this.tipTimer.Tick += new System.EventHandler(this.OnTipTimerTick);
			this.tracking = false;
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnListMouseMove);
			this.MouseLeave += new System.EventHandler(this.OnListMouseLeave);
		}
		private void OnListMouseLeave(object sender, System.EventArgs e)
		{
			if (this.toolTip == null) { return; }
			this.tracking = false;
			this.tipShown = false;
			this.tipTimer.Stop();
		}
		private void OnListMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.toolTip == null) { return; }
			System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
			point = PointToClient(point);
			int index = IndexFromPoint(point);
			// Cursor off any row hides the tip, a new row restarts the hover delay, and the same
			// row does nothing.
			if (index == -1)
			{
				toolTip.Hide(this);
				this.tracking = false;
				this.tipShown = false;
				this.tipTimer.Stop();
			}
			else if (this.tracking == false)
			{
				hoverIndex = index;
				this.tracking = true;
				tipTimer.Start();
			}
			else if (index == hoverIndex) { return; }
			else
			{
				this.hoverIndex = index;
				tipTimer.Stop();
				tipTimer.Start();
				this.toolTip.Hide(this);
				tipShown = false;

			}
		}
		/// <summary>
		/// tipShown stops the still-running timer from setting the same hint on every tick, and
		/// hoverIndex is range-checked against the current Items.Count.
		/// </summary>
		private void OnTipTimerTick(object sender, EventArgs e)
		{
			if (this.tipShown == false && hoverIndex != -1 && hoverIndex < this.Items.Count)
			{
				ListItem item = this.Items[hoverIndex] as ListItem;
				if (item != null) { this.toolTip.SetToolTip(this, item.Hint); this.tipShown = true; }
			}
		}
		/// <summary>
		/// Null or empty Text yields LazyStringTable.E() instead. With replaceUnderscores on,
		/// "ORDER_ID" is shown as "ORDER ID".
		/// </summary>
		protected string GetItemText(ListItem item)
		{
			if (string.IsNullOrEmpty(item.Text)) { return LazyStringTable.E(); }
			if (this.replaceUnderscores)
			{
				string text = item.Text;
				return text.Replace('_', ' ');
			}
			else return item.Text;
		}
		/// <summary>
		/// There is no check image here, so the item image sits at the left edge and text starts
		/// image-width pixels in, for example 16 with 16x16 images.
		/// </summary>
		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			System.Drawing.Rectangle bounds = e.Bounds;
			System.Drawing.Size imageSize = this.Images != null ? this.Images.ImageSize : new System.Drawing.Size(16, 16);
			if (e.Index != -1 && Items.Count != 0 && this.Images != null)
			{
				try
				{
					ListItem item = (ListItem)(this.Items[e.Index]);
					if (item.ImageIndex != -1) { this.Images.Draw(e.Graphics, bounds.Left, bounds.Top, item.ImageIndex); }
					// Strikeout wins over Bold: a row with both set draws struck out in light
					// gray.
					if (item.Strikeout == true)
					{
						if (this.strikeFont == null) { this.strikeFont = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Strikeout); }
						e.Graphics.DrawString(this.GetItemText(item), strikeFont, System.Drawing.Brushes.LightGray, (float)(bounds.Left + imageSize.Width), (float)(bounds.Top));
					}
					else if (item.Bold == true)
					{
						// The bold font is built once from the current Font and cached, like
						// strikeFont.
						if (boldFont == null) { boldFont = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold); }
						e.Graphics.DrawString(this.GetItemText(item), this.boldFont, new System.Drawing.SolidBrush(e.ForeColor), (float)(bounds.Left + imageSize.Width), (float)(bounds.Top));
					}
					else
					{
						e.Graphics.DrawString(this.GetItemText(item), e.Font, new System.Drawing.SolidBrush(e.ForeColor), (float)(bounds.Left + imageSize.Width), (float)(bounds.Top));
					}
					// Secondary text is placed 3 pixels after the width of the displayed text as
					// measured with e.Font.
					if (item.GetSecondaryText() != null) { System.Drawing.SizeF textSize = e.Graphics.MeasureString(GetItemText(item), e.Font); e.Graphics.DrawString(item.GetSecondaryText(), e.Font, item.TextBrush, bounds.Left + imageSize.Width + textSize.Width + 3, bounds.Top); }
				}
				catch
				{
					e.Graphics.DrawString(e.Index != -1 ? this.Items[e.Index].ToString() : this.Text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), bounds.Left, bounds.Top);
				}
				// base.OnDrawItem runs after the custom drawing, so any DrawItem handlers run
				// after the row is painted.
				base.OnDrawItem(e);
			}
			else { base.OnDrawItem(e); }
		}
		protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
		{
			if (!this.ToggleOnDoubleClick) { base.OnMouseDoubleClick(e); return; }
			ListItem item = this.SelectedItem as ListItem;
			if (item != null) { item.Strikeout = !item.Strikeout; }
			base.OnMouseDoubleClick(e);
			this.Invalidate();
		}
	}

	/// <summary>
	/// Row data for the owner-drawn lists and combo box. It holds the display text, optional
	/// secondary text, an image index (-1 for none), bold and strikeout flags, a hover hint, the
	/// brush for the secondary text and an arbitrary tag.
	/// </summary>
	public class ListItem
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private object tag;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool bold;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int imageIndex;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool strikeout;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Drawing.Brush textBrush;
		public string Hint { get { return this.hint; } set { this.hint = value; } }
		private string secondaryText;
		private string text;
		private string hint;
		/// <summary>
		/// secondaryText is left null here, so no secondary text is drawn, and TextBrush defaults
		/// to dark gray.
		/// </summary>
		public ListItem( string text, int imageIndex )
		{
			this.text = text;
			this.ImageIndex = imageIndex;
			this.tag = null; this.TextBrush = System.Drawing.Brushes.DarkGray;
		}
		public ListItem( string text, int imageIndex, object tag )
		{
			this.text = text;
			this.ImageIndex = imageIndex;
			this.tag = tag; this.secondaryText = null; this.TextBrush = System.Drawing.Brushes.DarkGray;
		}
		/// <summary>
		/// Parameter order puts secondaryText before text, unlike the two- and three-argument
		/// forms.
		/// </summary>
		public ListItem( string secondaryText,string text, int imageIndex, object tag )
		{
			this.text = text;
			this.ImageIndex = imageIndex;
			this.tag = tag; this.secondaryText = secondaryText; this.TextBrush = System.Drawing.Brushes.DarkGray;
		}
		/// <summary>
		/// Only this constructor takes a brush; the others default TextBrush to DarkGray.
		/// </summary>
		public ListItem( string secondaryText, string  text, int imageIndex, object tag, System.Drawing.Brush brush )
		{
			this.text = text;
			this.ImageIndex = imageIndex;
			this.tag = tag; this.secondaryText = secondaryText; this.TextBrush = brush;
		}
		/// <summary>
		/// -1 means no image, so the draw routines skip the image and, in ImageComboBox, the text
		/// offset.
		/// </summary>
		public ListItem( string text ) : this( text, -1 ) { }
		/// <summary>
		/// Chains to the text-only constructor, so it also has no image and a dark gray brush.
		/// </summary>
		public ListItem( ) : this( LazyStringTable.E() ) { }
		public bool Bold { get { return this.bold; } set { this.bold = value; } }
		/// <summary> Gets or sets icon index </summary>
		public int ImageIndex { get { return this.imageIndex; } set { this.imageIndex = value; } }
		/// <summary> Gets or sets whether the item is drawn struck out </summary>
		public bool Strikeout { get { return this.strikeout; } set { this.strikeout = value; } }
		/// <summary> Gets or sets Brush for drawing description </summary>
		public System.Drawing.Brush TextBrush { get { return this.textBrush; } set { this.textBrush = value; } }
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}
		public object GetTag()
		{
			return this.tag;
		}
		public string GetSecondaryText()
		{
			return this.secondaryText;
		}
		/// <summary> Sets tag </summary>
		public void SetTag(object tag)
		{
			this.tag = tag;
		}
		/// <summary> Sets description </summary>
		public void SetSecondaryText( string secondaryText )
		{
			this.secondaryText = secondaryText;
		}
		/// <summary>
		/// Returns the main text only, which is what the fallback drawing paths and default list
		/// box formatting show.
		/// </summary>
		public override string ToString( )
		{
			return this.text;
		}
	}

	/// <summary>
	/// Grid with eight fixed columns: a text column, a combo of data type names, four text columns
	/// and two check box columns. They occupy indices 0 through 7, the range of the ColumnIndex
	/// constants.
	/// </summary>
	public class DataTypeGrid : DataGridView
	{
		public const int ColumnIndex0 = 0;
		public const int ColumnIndex2 = 2;
		public const int ColumnIndex4 = 4;
		public const int ColumnIndex6 = 6;
		public const int ColumnIndex1 = 1;
		public const int ColumnIndex3 = 3;
		public const int ColumnIndex5 = 5;
		public const int ColumnIndex7 = 7;
		readonly List<DBDataType> dataTypes;
		/// <summary>
		/// Keeps the caller's list itself. GetTypeNames reads it once during InitializeColumns, so
		/// later changes to the list do not reach the combo column.
		/// </summary>
		public DataTypeGrid( List<DBDataType> dataTypes )
			: base( )
		{
			this.dataTypes = dataTypes;
			this.InitializeColumns( );
		}
		/// <summary>
		/// Sorts with the default string comparer, then logs the count and the Milliseconds
		/// component of the elapsed time.
		/// </summary>
		private List<string> GetTypeNames( )
		{
			List<string> names = new List<string>( );
			DateTime start = DateTime.Now;
			foreach ( DBDataType dataType in this.dataTypes ) names.Add( dataType.TypeName );
			names.Sort( );
			TimeSpan elapsed = DateTime.Now - start;
			Logger.A( Logger.LogLevel.Info2, LazyStringTable.ans( ) + names.Count.ToString( )  + LazyStringTable.PY( ) + elapsed.Milliseconds.ToString( ) );
			return names;
		}
		private void InitializeColumns( )
		{
			// EditOnEnter puts a cell into edit mode as soon as it becomes current.
			this.EditMode = DataGridViewEditMode.EditOnEnter;
			// Setting ColumnCount to 1 creates a text box column at index 0, and the remaining
			// columns are appended after it in order.
			this.ColumnCount = 1;
			this.Columns[ 0 ].Name = LazyStringTable.GetString625();

			DataGridViewComboBoxColumn typeColumn = new DataGridViewComboBoxColumn( );
			typeColumn.HeaderText = LazyStringTable.anT();
			typeColumn.Name = LazyStringTable.ant();
			// The sorted name list is the combo's item source; a cell value outside it raises the
			// grid's DataError event.
			typeColumn.DataSource = this.GetTypeNames( );
			this.Columns.Add( typeColumn );
			DataGridViewTextBoxColumn firstTextColumn = new DataGridViewTextBoxColumn( ); firstTextColumn.HeaderText = LazyStringTable.GetCachedString1212();
			firstTextColumn.Name = LazyStringTable.GetCachedString1212();
			this.Columns.Add( firstTextColumn );
			DataGridViewTextBoxColumn secondTextColumn = new DataGridViewTextBoxColumn( ); secondTextColumn.HeaderText = LazyStringTable.anU();
			secondTextColumn.Name = LazyStringTable.anU();
			this.Columns.Add( secondTextColumn );
			DataGridViewTextBoxColumn thirdTextColumn = new DataGridViewTextBoxColumn( ); thirdTextColumn.HeaderText = LazyStringTable.anu();
			thirdTextColumn.Name = LazyStringTable.anu();
			this.Columns.Add( thirdTextColumn );
			// This column's header text and Name come from different strings, so it must be looked
			// up by Name, not by header.
			DataGridViewTextBoxColumn fourthTextColumn = new DataGridViewTextBoxColumn( ); fourthTextColumn.HeaderText = LazyStringTable.EN();
			fourthTextColumn.Name = LazyStringTable.anV();
			this.Columns.Add( fourthTextColumn );
			DataGridViewCheckBoxColumn firstCheckColumn = new DataGridViewCheckBoxColumn( );
			firstCheckColumn.Name = LazyStringTable.anv();
			firstCheckColumn.HeaderText = LazyStringTable.anW();
			// Check cells store the FalseValue and TrueValue strings instead of booleans, and the
			// second check column uses the same pair.
			firstCheckColumn.FalseValue = LazyStringTable.p(); firstCheckColumn.TrueValue = LazyStringTable.P();
			this.Columns.Add( firstCheckColumn );
			DataGridViewCheckBoxColumn secondCheckColumn = new DataGridViewCheckBoxColumn( );
			secondCheckColumn.Name = LazyStringTable.GetString871();
			secondCheckColumn.HeaderText = LazyStringTable.anw();
			secondCheckColumn.FalseValue = LazyStringTable.p();
			secondCheckColumn.TrueValue = LazyStringTable.P();
			this.Columns.Add( secondCheckColumn );
			// Fill mode stretches the columns to share the grid's width.
			this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}
	}
}

namespace Controls
{
	/// <summary>
	/// Panel that draws a one-pixel raised border after the base paint.
	/// </summary>
	public class BorderedPanel : System.Windows.Forms.Panel
	{
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			// This draws through a separate Graphics, disposed after drawing, rather than through
			// e.Graphics, so it ignores the paint clip region.
			System.Drawing.Graphics graphics = CreateGraphics();
			System.Drawing.Rectangle rect= ClientRectangle;
			System.Drawing.Point topLeft=new System.Drawing.Point(rect.Left, rect.Top);
			System.Drawing.Point topRight=new System.Drawing.Point(rect.Right - 1, rect.Top);
			System.Drawing.Point bottomLeft=new System.Drawing.Point(rect.Left, rect.Bottom - 1);
			// Right and Bottom are one past the last pixel, hence the -1: for a 100x50 client area
			// the corners are (0,0), (99,0), (0,49) and (99,49).
			System.Drawing.Point bottomRight=new System.Drawing.Point(rect.Right - 1, rect.Bottom - 1);
			// White on the top and left and gray on the right and bottom give a raised look. The
			// pens are disposed after drawing.
			System.Drawing.Pen lightPen=new System.Drawing.Pen(System.Drawing.Color.White);
			System.Drawing.Pen darkPen=new System.Drawing.Pen(System.Drawing.Color.Gray);
			graphics.DrawLine(lightPen, topLeft, topRight);//top
			graphics.DrawLine(lightPen, topLeft, bottomLeft);//left
			graphics.DrawLine(darkPen, topRight, bottomRight);//right
			graphics.DrawLine(darkPen, bottomLeft, bottomRight);//bottom
			lightPen.Dispose();
			darkPen.Dispose();
			graphics.Dispose();
		}
	}
}
