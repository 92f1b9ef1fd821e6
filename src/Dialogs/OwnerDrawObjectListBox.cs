/*
 * Owner-drawn list box of table and procedure entries, each a ListItem tagged with its TableInfo
 * or ProcedureInfo and drawn with an image index that depends on which add method created it (57,
 * 192 or 63). Name lookups and SelectOrAdd match only table tags, so procedure entries can be
 * selected by index but not found by FindAndSelect or SelectByKey. Typed getters cast the selected
 * item's tag and return null when the type differs. The components container made in
 * InitializeComponent is released in Dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Controls;

namespace Dialogs {
	public sealed class OwnerDrawObjectListBox : ImageListBox {
		private static readonly string fieldCountMatchesText = WinSQL.Properties.Strings.FieldCountMatches;
		private IContainer components = null;
		public OwnerDrawObjectListBox() {
			DrawMode = DrawMode.OwnerDrawFixed;
			Images = ImageCatalog.A().a();
			InitializeComponent();
			ItemHeight = 16;
		}
		/// <summary>
		/// Every add method returns the new item count, not the new item's index.
		/// </summary>
		public int AddItem(TableInfo g, bool h) {
			var i = new ListItem(h ? fieldCountMatchesText : Resources2.LazyStringTable.E(), g.QuoteQualifiedName(Resources2.LazyStringTable.E()), 57, g);
			Items.Add(i);
			return Items.Count;
		}
		public int AddPlainItem(TableInfo g) {
			var h = new ListItem(Resources2.LazyStringTable.apL(), g.QuoteQualifiedName(Resources2.LazyStringTable.E()), 57, g);
			Items.Add(h);
			return Items.Count;
		}
		public int AddSpecialItem(TableInfo g, bool h) {
			var i = new ListItem(h ? fieldCountMatchesText : Resources2.LazyStringTable.E(), g.QuoteQualifiedName(Resources2.LazyStringTable.E()), 192, g);
			Items.Add(i);
			return Items.Count;
		}
		public int AddSpecialPlainItem(TableInfo g) {
			var h = new ListItem(Resources2.LazyStringTable.arf(), g.QuoteQualifiedName(Resources2.LazyStringTable.E()), 192, g);
			Items.Add(h);
			return Items.Count;
		}
		public int AddScriptItem(ProcedureInfo g) {
			var h = new ListItem(Resources2.LazyStringTable.arG(), g.GetQualifiedName(Resources2.LazyStringTable.E()), 63, g);
			Items.Add(h);
			return Items.Count;
		}
		public TableInfo GetSelectedTable() {
			var g = SelectedItem as ListItem;
			if (g == null) return null;
			return g.GetTag() as TableInfo;
		}
		public ProcedureInfo GetSelectedProcedure() {
			var g = SelectedItem as ListItem;
			if (g == null) return null;
			return g.GetTag() as ProcedureInfo;
		}
		/// <summary>
		/// Returns the selected item's tag of any type, or null when nothing is selected or the
		/// selection is not a ListItem.
		/// </summary>
		public object InitializeTips() {
			var g = SelectedItem as ListItem;
			if (g == null) return null;
			return g.GetTag();
		}
		public bool SelectOrAdd(TableInfo g) {
			if (FindAndSelect(g.OwnerName, g.TableName)) return true;

			var h = new ListItem(fieldCountMatchesText, g.QuoteQualifiedName(Resources2.LazyStringTable.E()), 57, g);
			Items.Add(h);
			// The appended entry is selected and false returned, so callers can tell a new entry
			// from a found one.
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
				// ProcedureInfo tags fail this test and are skipped, so only tables can match.
				if (!(j.GetTag() is TableInfo l)) continue;
				if (!l.MatchesOwnerAndName(g, h)) continue;
				SelectedIndex = i;
				return true;
			}
			return false;
		}
		public void MarkSelected(bool g) {
			var h = SelectedItem as ListItem;
			if (h == null) return;

			h.SetSecondaryText(g ? fieldCountMatchesText : Resources2.LazyStringTable.E());
		}
		protected override void Dispose(bool g) {
			// Owned components are disposed only on explicit disposal, not when called from a
			// finalizer.
			if (g && components != null) {
				components.Dispose();
			}
			base.Dispose(g);
		}
		private void InitializeComponent() {
			components = new Container();
		}
	}
}
