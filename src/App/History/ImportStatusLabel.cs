using System.Windows.Forms;
using App.Editing2;

namespace App.History {

	/// <summary>
	/// A fill-docked label showing the import-log text, used when an import log file is loaded.
	/// </summary>
	internal sealed class ImportStatusLabel : Label {

		private ImportStatusLabel() {
			InitializeLabel();
		}

		/// <summary>
		/// Label used on the dnd panel when an import log file is loaded
		/// </summary>
		internal ImportStatusLabel(ColumnMapping2 mapping)
				: this() {
			// The mapping is checked only in debug builds and is never stored.
			System.Diagnostics.Debug.Assert(mapping != null);
			System.Diagnostics.Debug.Assert(mapping.GetMode() == EditMode.ImportLog);
		}

		private void InitializeLabel() {
			Dock = DockStyle.Fill;
			Location = new System.Drawing.Point(0, 0);
			Margin = new Padding(0);
			TabIndex = 0;
			Text = Resources2.LazyStringTable.GetImportLogLabel();
		}

	}
}
