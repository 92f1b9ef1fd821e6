/*
 * Image combo box of tables, each item tagged with its TableInfo and shown with image index 57 and
 * an optional note. The selection helpers search items by owner and table name, and SelectOrAdd
 * appends and selects a noted entry when nothing matches.
 */
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Controls;

namespace Dialogs {
	public class ObjectListBox : ImageComboBox {
		private static readonly string fieldCountMatchesText = WinSQL.Properties.Strings.FieldCountMatches;
		public ObjectListBox() {
			Images = ImageCatalog.A().a();
			ItemHeight = 16;
		}
		public int AddItem(TableInfo g, bool h) {
			ListItem i = new ListItem(h ? fieldCountMatchesText : Resources2.LazyStringTable.E(), g.QuoteQualifiedName(Resources2.LazyStringTable.E()), 57, g);
			Items.Add(i);
			// Returns the new item count, not the added item's index, which is count minus one.
			return Items.Count;
		}
		public TableInfo GetSelectedTable() {
			var g = SelectedItem as ListItem;
			if (g == null) return null;
			return g.GetTag() as TableInfo;
		}
		public bool SelectOrAdd(TableInfo g) {
			// True means an existing item was selected; false means a new item was appended and
			// selected.
			if (FindAndSelect(g.OwnerName, g.TableName)) return true;

			var h = new ListItem(fieldCountMatchesText, g.QuoteQualifiedName(Resources2.LazyStringTable.E()), 57, g);
			Items.Add(h);
			SelectedIndex = Items.Count - 1;
			return false;
		}
		public bool SelectByKey(string g) {
			return FindAndSelect(FileHelper.h(g), FileHelper.I(g));
		}
		public bool FindAndSelect(string g, string h) {
			for (int i = 0; i < Items.Count; i++) {
				var j = Items[i] as ListItem;
				if (j == null) continue;
				// Items that are not ListItem or whose tag is not a TableInfo are skipped; the
				// first match wins.
				if (!(j.GetTag() is TableInfo l)) continue;
				if (!l.MatchesOwnerAndName(g, h)) continue;
				SelectedIndex = i;
				return true;
			}
			return false;
		}
		public void SetSelectedNote(bool g) {
			var h = SelectedItem as ListItem;
			if (h == null) return;

			h.SetSecondaryText(g ? fieldCountMatchesText : Resources2.LazyStringTable.E());
		}
	}
}
