/*
 * Editor that allows no edit mode and builds no editor control, with one shared instance.
 */
using System.Windows.Forms;
using App.Editing2;
using WinSQL.Logic;

namespace Dialogs
{
	internal sealed class NullEditor : EditorBase
	{
		private NullEditor()
		{
		}

		public override bool AllowsEdit(EditMode mode)
		{
			return false;
		}

		public override EditMode GetDefaultMode()
		{
			return EditMode.None;
		}

		protected internal override Control CreateEditor(EditContext context, ColumnMapping2 mapping)
		{
			return null;
		}

		/// <summary>
		/// Field info and viewers are not expected to be requested from this editor, so these calls
		/// report an unexpected call before returning null.
		/// </summary>
		protected override TdFieldInfo CreateFieldInfo()
		{
			FailUnexpectedCall();
			return null;
		}

		protected override Control CreateViewer(EditContext context, ColumnMapping2 mapping)
		{
			FailUnexpectedCall();
			return null;
		}

		internal static readonly NullEditor Instance = new NullEditor();
	}
}
