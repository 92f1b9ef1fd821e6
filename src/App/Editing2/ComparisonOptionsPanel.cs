using System.Drawing;
using System.Windows.Forms;
using App.DataBagWizard;
using Dialogs;
using WinSQL.Properties;

namespace App.Editing2
{
	/// <summary>
	/// Schema diff page: which object kinds and which of their details are compared, and how
	/// names are matched. Every change goes straight into the comparison's settings.
	/// </summary>
	public class ComparisonOptionsPanel : UserControl
	{
		private readonly TreeView sectionTree = new TreeView();

		private readonly CheckBox caseSensitiveBox = new CheckBox();

		private readonly CheckBox ownerSchemaBox = new CheckBox();

		private readonly CheckBox bothDatabasesBox = new CheckBox();

		private SchemaComparer session;

		private bool loading;

		public ComparisonOptionsPanel()
		{
			Label titleLabel = new Label { Text = Strings.SelectObjectsYouWishToCompare, Dock = DockStyle.Top, Height = 24, Padding = new Padding(4) };
			sectionTree.Dock = DockStyle.Fill;
			sectionTree.CheckBoxes = true;
			Panel optionPanel = new Panel { Dock = DockStyle.Bottom, Height = 78 };
			caseSensitiveBox.Text = Strings.CaseSensitiveComparisions;
			caseSensitiveBox.Location = new Point(4, 4);
			caseSensitiveBox.AutoSize = true;
			ownerSchemaBox.Text = Strings.CompareOwnerSchema;
			ownerSchemaBox.Location = new Point(4, 28);
			ownerSchemaBox.AutoSize = true;
			bothDatabasesBox.Text = Strings.CompareWithRespectToBothDatabases;
			bothDatabasesBox.Location = new Point(4, 52);
			bothDatabasesBox.AutoSize = true;
			optionPanel.Controls.AddRange(new Control[] { caseSensitiveBox, ownerSchemaBox, bothDatabasesBox });
			// The Fill control is added first. WinForms docks the last-added controls first, so
			// the title and option panel claim their edges and the tree takes the rest.
			Controls.Add(sectionTree);
			Controls.Add(titleLabel);
			Controls.Add(optionPanel);
			sectionTree.AfterCheck += SectionTree_AfterCheck;
			// These handlers write to session, which is null until BindSession runs. Binding must
			// happen before the user can toggle a box.
			caseSensitiveBox.CheckedChanged += (sender, e) => { if (!loading) session.CaseSensitive = caseSensitiveBox.Checked; };
			// This box reads and writes IncludeTriggers, and the next one SchemaOnly. BindSession
			// must pair them the same way.
			ownerSchemaBox.CheckedChanged += (sender, e) => { if (!loading) session.IncludeTriggers = ownerSchemaBox.Checked; };
			bothDatabasesBox.CheckedChanged += (sender, e) => { if (!loading) session.SchemaOnly = bothDatabasesBox.Checked; };
		}

		/// <summary>
		/// Shows the settings of the comparison.
		/// </summary>
		internal void BindSession(SchemaComparer comparer)
		{
			session = comparer;
			// Set before the tree and boxes are refilled, so their check events do not write the
			// session's own values back into it.
			loading = true;
			sectionTree.Nodes.Clear();
			foreach (ScriptObjectOptions section in session.Sections)
			{
				TreeNode sectionNode = new TreeNode(section.ObjectName) { Tag = section, Checked = section.IsEnabled };
				foreach (ScriptOptionItem option in section.Options)
				{
					sectionNode.Nodes.Add(new TreeNode(option.Name) { Tag = option, Checked = option.IsIncluded });
				}
				sectionTree.Nodes.Add(sectionNode);
			}
			sectionTree.ExpandAll();
			caseSensitiveBox.Checked = session.CaseSensitive;
			ownerSchemaBox.Checked = session.IncludeTriggers;
			bothDatabasesBox.Checked = session.SchemaOnly;
			loading = false;
		}

		private void SectionTree_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (loading)
			{
				return;
			}
			// Sections and options toggle independently. Checking a section node leaves its child
			// nodes and their options as they are.
			if (e.Node.Tag is ScriptObjectOptions section)
			{
				section.IsEnabled = e.Node.Checked;
			}
			else if (e.Node.Tag is ScriptOptionItem option)
			{
				option.IsIncluded = e.Node.Checked;
			}
		}
	}
}
