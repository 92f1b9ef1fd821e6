/*
 * Provides three owner-drawn WinForms controls that paint images next to their text.
 * TransparentImageButton centers its Image after making one color transparent. TooltipCheckedList
 * draws a check image, an optional item image, text that may be struck out and an optional suffix,
 * and shows a tooltip once the mouse rests on one item. ImageComboBox draws the item image, text
 * and suffix in its list. Both lists expect FieldListItem entries and fall back to the item's
 * ToString when drawing fails, and the checked list tracks the mouse for tooltips only after
 * InitializeTooltips has been called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// Button whose image is drawn with a transparent color
	/// </summary>
	public class TransparentImageButton : System.Windows.Forms.Button
	{
		private Color transparentColor;
		
		/// <summary>
		/// Transparent color for the Image
		/// </summary>
		[Description("Transparent color for the Image property")]
		[Category("Appearance")]
		[Browsable(true)]
		public Color TransparentColor
		{
			get
			{
				return transparentColor;
			}
			set
			{
				transparentColor=value;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TransparentImageButton()
		{
			// White is the default, so white pixels of the Image are hidden unless another color
			// is set.
			TransparentColor=Color.White;
			// Makes text always appear on the right.
			this.ImageAlign = ContentAlignment.MiddleLeft;  
		}

		/// <summary>
		/// Stop the mouse from focusing on this Item
		/// </summary>
		public void DisableSelection()
		{ 
			// With Selectable off, clicking the button does not move the focus onto it.
			this.SetStyle(ControlStyles.Selectable,false);
		}
	
		/// <summary>
		/// painting
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			if(this.Image!=null)
			{
				try
				{
					// If Image is not a Bitmap, this cast throws; the catch below logs it and
					// painting goes on.
					Bitmap bitmap=(Bitmap)this.Image;
					// MakeTransparent changes the bitmap in place, so the button's own Image is
					// altered, and this repeats on every paint.
					bitmap.MakeTransparent(TransparentColor);
					// calc center pos of image
					int x=(this.Width-bitmap.Width)/2;
					// Centers the image, for example a 100x40 button and a 32x32 bitmap give x=34,
					// y=4.
					int y=( this.Height-bitmap.Height)/2;
					// Draw the image
					pe.Graphics.DrawImage(bitmap,x,y);
				}
				catch(Exception e)
				{ 
					global::App.Helpers.LogMessage(Localization.StringTable.CachedString976() + e.Message);
				}
			}
			// Runs after the custom image drawing, so the base button paint happens last.
			base.OnPaint(pe);
		}
	}
}

namespace App.Dialogs
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Diagnostics;
	using System.Windows.Forms;

	/// <summary>
	/// Both the check-mark images and the item images come from the single ItemImages list, and the
	/// item text is shifted to the right of them.
	/// </summary>
	internal class TooltipCheckedList : System.Windows.Forms.CheckedListBox
	{
		private ImageList itemImages;

		internal ImageList ItemImages
		{
			get
			{
				return itemImages;
			}
			set
			{
				itemImages = value;
			}
		}
		private bool toggleOnDoubleClick;
		internal bool ToggleOnDoubleClick
		{
			get
			{
				return toggleOnDoubleClick;
			}
			set
			{
				toggleOnDoubleClick = value;
			}
		}
		
		/// <summary>
		/// Created once, the first time a struck-out item is drawn, and reused after that.
		/// </summary>
		protected Font strikeoutFont;
		internal TooltipCheckedList()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;

		}
		
		private ToolTip toolTip;
		private Timer hoverTimer;
		private bool isTracking;
		private bool tipShown;
		private int  hoverIndex;
		/// <summary>
		/// This must be called before hover tooltips can work. The mouse handlers are attached only
		/// here, and they return early while toolTip is null.
		/// </summary>
		internal void InitializeTooltips()
		{
			toolTip = new ToolTip();
			hoverTimer = new Timer();
			// Uses the system hover delay, so a tooltip appears after the same wait as a standard
			// hover.
			hoverTimer.Interval = SystemInformation.MouseHoverTime;
			hoverTimer.Tick += new EventHandler(this.OnHoverTimerTick);
			isTracking = false;
			this.MouseMove += new MouseEventHandler (this.OnListMouseMove);
			this.MouseLeave += new EventHandler(this.OnListMouseLeave);
		
		}

		void OnListMouseLeave(object sender,EventArgs e)
		{
			if (toolTip == null)
			{
				//设计时
			}
			else
			{
				isTracking = false;
				tipShown = false;
				hoverTimer.Stop();
			}
			
		}

		/// <summary>
		/// 鼠标跟踪，当鼠标在控件上悬停一定时间后显示相应的信息。
		/// </summary>
		private void OnListMouseMove(object sender, MouseEventArgs e)
		{
			if(this.toolTip == null)
			{
				//设计时
				return;
			}

			// The position is read from Cursor.Position and converted to client coordinates,
			// rather than taken from the event arguments.
			Point pt;
			//获取光标的坐标
			pt = Cursor.Position;
			//将光标的坐标转换成控件内的坐标
			pt = this.PointToClient(pt);
			int index = this.IndexFromPoint(pt);
			
			// IndexFromPoint gives -1 when the point is below the last item or not on any item, so
			// tracking resets.
			if(index == -1)
			{
				//光标未落在项目上
				//使ToolTip消失从而停止显示
				toolTip.Hide(this);
				isTracking = false;
				tipShown = false;
				hoverTimer.Stop();
			}
			else if(!isTracking)
			{
				//第一次落在某一项上
				hoverIndex = index;
				isTracking = true;
				//开始计时
				hoverTimer.Start();
			} else 	if(index != hoverIndex)
			{
				//光标在两项之间切换时重新开始计时
				hoverIndex = index;
				// Restarting the timer makes the hover delay count again from the moment the mouse
				// reaches the new item.
				hoverTimer.Stop();
				hoverTimer.Start();

				//Hide方法使ToolTip立即消失
				toolTip.Hide(this);
				tipShown = false;
			}
		}

		/// <summary>
		/// The timer is not stopped here, so it keeps ticking. tipShown stops later ticks from
		/// setting the text again until the mouse moves to another item or leaves.
		/// </summary>
		private void OnHoverTimerTick(object sender, EventArgs e)
		{
			//鼠标跟踪触发时间到时，显示ToolTip
			if(!tipShown && hoverIndex != -1 && hoverIndex < Items.Count)
			{
				// Entries that are not FieldListItem get no tooltip.
				FieldListItem querySource = Items[hoverIndex] as FieldListItem;
				if(querySource != null)
				{
					toolTip.SetToolTip(this, querySource.A());
					tipShown = true;
				}
			} 
		}

		/// <summary>
		/// 对复选框模式上下文菜单进行初始化。
		/// </summary>
		internal void BuildContextMenu()
		{
			ContextMenuStrip contextMenu = new ContextMenuStrip();
			ToolStripItem contextMenuSelectAll = contextMenu.Items.Add(Localization.StringTable.CachedString977());
			contextMenuSelectAll.Click += new EventHandler(CheckAllItems);
			ToolStripItem contextMenuInvertAll = contextMenu.Items.Add(Localization.StringTable.CachedString978());
			contextMenuInvertAll.Click += new EventHandler(InvertAllItems);

			this.ContextMenuStrip = contextMenu;
		}

		/// <summary>
		/// 对复选框模式上下文菜单中的 Select All
		/// 按钮单击事件的处理方法。
		/// </summary>
		public void CheckAllItems(object sender, EventArgs e)
		{
			//选中所有复选框
			for(int i = 0; i < Items.Count; i++)
			{
				// Setting an item that is already checked leaves it checked, so running this twice
				// gives the same result.
				SetItemChecked(i, true);
			}
		}
		
		/// <summary>
		/// 对复选框模式上下文菜单中的反选
		/// 按钮单击事件的处理方法。
		/// </summary>
		public void InvertAllItems(object sender, EventArgs e)
		{
			//反转所有复选框的选中状态
			for(int i = 0; i < Items.Count; i++)
			{
				SetItemChecked(i, !GetItemChecked(i));
			}
		}
		
		/// <summary>
		/// 对控件的双击鼠标事件进行处理。
		/// </summary>
		/// <param name="e">提供有关双击鼠标事件的信息。</param>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			// When toggling is off, the double-click is passed to the base class and nothing else
			// happens.
			if (!ToggleOnDoubleClick)
			{
				base.OnMouseDoubleClick(e);
				return;
			}
			FieldListItem selectedItem = this.SelectedItem as FieldListItem;
			if (selectedItem != null)
			{
				// Flips the value that OnDrawItem reads through b() to choose struck-out drawing.
				// Invalidate then repaints the item in its new style.
				selectedItem.a(!selectedItem.b());
			}
			base.OnMouseDoubleClick(e);
			this.Invalidate(); // 这个语句强迫列表框控件本身迅速地重画自身。
		}
		
		/// <summary>
		/// 重画列表框中的一个项。
		/// </summary>
		/// <param name="e">DrawItemEventArgs 对象。</param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			Rectangle bounds = e.Bounds;
			// The 16x16 size is used only when ItemImages is null, but then the drawing branch
			// below is skipped anyway.
			Size imgSize = ((ItemImages != null) ? ItemImages.ImageSize : new Size(16, 16));
			// With no ImageList, no items, or index -1, drawing is left to the base class, which
			// raises the DrawItem event.
			if (e.Index != -1 && Items.Count != 0 && ItemImages != null)
			{
				try
				{
					// The item image and the text start 17 pixels to the right of the check image.
					int imageOffset = 17;
					if (GetItemChecked(e.Index))
					{
						// Image index 256 is drawn for checked items and 257 for unchecked ones.
						ItemImages.Draw(e.Graphics, bounds.Left, bounds.Top,256);
					}
					else
					{
						ItemImages.Draw(e.Graphics, bounds.Left, bounds.Top,257);
					}
					// A non-FieldListItem entry makes this cast throw, so the catch draws its
					// ToString instead.
					FieldListItem item = (FieldListItem)Items[e.Index];
					if(item.B()!= -1)
					{
						ItemImages.Draw(e.Graphics, bounds.Left + imageOffset, bounds.Top, item.B());
					}
					if (item.b())//如果删除线值为true，
					{
						if (strikeoutFont == null)
						{
							strikeoutFont = new Font(base.Font.Name, base.Font.Size, FontStyle.Strikeout); // 删除线。
						}
						e.Graphics.DrawString(item.c(), strikeoutFont, Brushes.LightGray, bounds.Left + imgSize.Width + imageOffset, bounds.Top);
					}
					else
					{
						// Text x-position example: with bounds.Left=0 and 16x16 images, the text
						// starts at 0+16+17=33.
						e.Graphics.DrawString(item.c(), e.Font, new SolidBrush(e.ForeColor), bounds.Left + imgSize.Width + imageOffset, bounds.Top);
					}
					if (item.d()!= null)
					{
						SizeF textSize = e.Graphics.MeasureString(item.c(), e.Font);
						// The suffix starts after the measured main text plus 3 pixels. For
						// example, text 50 pixels wide starting at 33 puts the suffix at 86.
						e.Graphics.DrawString(item.d(), e.Font, item.C(), bounds.Left + imgSize.Width + textSize.Width + 3 + imageOffset, bounds.Top);

					}
				}
				catch
				{
					// The fallback draws at the left edge with no images.
					e.Graphics.DrawString(e.Index != -1 ? Items[e.Index].ToString() : base.Text, e.Font, new SolidBrush(e.ForeColor), bounds.Left, bounds.Top);
				}
			}
			else
			{
				base.OnDrawItem(e);
			}
		}
	}
}

namespace App.Dialogs
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Diagnostics;

	public class ImageComboBox : System.Windows.Forms.ComboBox
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Windows.Forms.ImageList itemImages;
		public System.Windows.Forms.ImageList ItemImages
		{
			get
			{
				return itemImages;
			}
			set
			{
				itemImages = value;
			}
		}
		public ImageComboBox()
		{
			base.DrawMode = DrawMode.OwnerDrawFixed;
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();//绘背景
			e.DrawFocusRectangle();//绘矩形框
			Rectangle rect = e.Bounds;
			try
			{
				// Items[-1] throws for the empty edit area. The catch then draws base.Text because
				// the index is -1.
				FieldListItem cbi = Items[e.Index] as FieldListItem;
				if (cbi != null)
				{
					// An item with no image index, or a combo with no ImageList, is drawn as plain
					// text at the left edge with no suffix.
					if (cbi.B() != -1 && ItemImages != null)
					{
						Size imgSize = ItemImages.ImageSize;
						ItemImages.Draw(e.Graphics, rect.Left, rect.Top, cbi.B());
						e.Graphics.DrawString(cbi.c(), e.Font, new SolidBrush(e.ForeColor), rect.Left + imgSize.Width, rect.Top);
						if (cbi.d() != null)
						{
							//获取文本的大小
							SizeF textSize = e.Graphics.MeasureString(cbi.c(), e.Font);
							e.Graphics.DrawString(cbi.d(), e.Font, GridPalette.Hg, rect.Left + imgSize.Width + textSize.Width + 3, rect.Top);
						}
					}
					else
					{
						e.Graphics.DrawString(cbi.c(), e.Font, new SolidBrush(e.ForeColor), rect.Left, rect.Top);
					}
				}
				else
				{
					e.Graphics.DrawString(e.Index != -1 ? Items[e.Index].ToString() : base.Text, e.Font, new SolidBrush(e.ForeColor), rect.Left, rect.Top);
				}
			}
			catch
			{
				e.Graphics.DrawString(e.Index != -1 ? Items[e.Index].ToString() : base.Text, e.Font, new SolidBrush(e.ForeColor), rect.Left, rect.Top);
			}
			// Raises DrawItem after the custom drawing, so outside handlers can paint over the
			// item.
			base.OnDrawItem(e);
		}
	}
}
