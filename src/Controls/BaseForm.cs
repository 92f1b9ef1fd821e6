/*
 * Gives a window the running executable's icon, logging any extraction failure instead of
 * throwing, and removes maximize and minimize buttons from fixed dialogs.
 */
using System;
using System.Windows.Forms;
using App.Core;

namespace Controls {
	public class BaseForm : Form {
		public BaseForm() {
			try {
				Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			} catch (Exception ex) {
				Logger.A(Logger.LogLevel.Error2, Resources2.LazyStringTable.aOG() + ex.Message);
			}
			Load += BaseForm_Load;
		}
		void BaseForm_Load(object g, EventArgs h) {
		}
		protected override void OnShown(EventArgs g) {
			base.OnShown(g);
			// The check runs after base.OnShown, so a border style set before the form appears
			// still applies.
			if (FormBorderStyle == FormBorderStyle.FixedDialog) {
				MaximizeBox = false;
				MinimizeBox = false;
			}
		}
	}
}
