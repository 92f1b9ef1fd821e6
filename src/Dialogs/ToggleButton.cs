/*
 * Image button that toggles a Checked flag on mouse click, draws a sunken or raised 3D border to
 * match, and raises a checked-changed event carrying the new state. Handlers attach through
 * AddCheckedChanged and RemoveCheckedChanged, which add to and remove from a private delegate
 * field.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;

namespace Dialogs {
	public class ToggleButton : TransparentImageButton {
		private bool isChecked;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool allowReselect;
		private IContainer components = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EventHandler<FlagEventArgs> checkedChanged;

		[Description("If true, the Selected value changes even if the button is already selected.")]
		[Category("Data")]
		public bool AllowReselect {
			get => allowReselect;
			set => allowReselect = value;
		}
		[Description("If true, the button will appear sunken. Otherwise it will be raised")]
		[Category("Data")]
		public bool Checked {
			get => isChecked;
			// Setting Checked in code only repaints and raises no change event; only clicks raise
			// it.
			set {
				isChecked = value;
				Invalidate();
			}
		}

		public void AddCheckedChanged(EventHandler<FlagEventArgs> g) {
			checkedChanged += g;
		}
		public void RemoveCheckedChanged(EventHandler<FlagEventArgs> g) {
			checkedChanged -= g;
		}
		public ToggleButton() {
			InitializeComponent();
			ImageAlign = ContentAlignment.MiddleCenter;
			TextImageRelation = TextImageRelation.ImageAboveText;
		}
		protected virtual void OnCheckedChanged(FlagEventArgs g) {
			checkedChanged?.Invoke(this, g);
		}
		protected override void OnPaint(PaintEventArgs g) {
			base.OnPaint(g);
			// The border is drawn after the base paint, so it sits on top of the image and text.
			ControlPaint.DrawBorder3D(g.Graphics, ClientRectangle, Checked ? Border3DStyle.Sunken : Border3DStyle.Raised);
		}
		protected override void OnMouseClick(MouseEventArgs g) {
			// A checked button ignores clicks unless AllowReselect is set; with it set, a click
			// unchecks the button and the base click handler still runs.
			if (Checked && !AllowReselect) return;

			Checked = !Checked;
			base.OnMouseClick(g);

			Invalidate();
			OnCheckedChanged(new FlagEventArgs(Checked));
		}
		protected override void Dispose(bool g) {
			if (g && (components != null))
				components.Dispose();
			base.Dispose(g);
		}
		private void InitializeComponent() {
			SuspendLayout();
			Name = Resources2.LazyStringTable.BkX();
			Size = new Size(150, 138);
			ResumeLayout(false);
		}
	}
}
