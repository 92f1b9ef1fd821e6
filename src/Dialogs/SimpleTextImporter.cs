/*
 * Subclass of TextImportRunner built with the single-argument base constructor, so Import creates
 * its own progress.
 */
using App.History;

namespace Dialogs {
	public class SimpleTextImporter : TextImportRunner {

		public SimpleTextImporter(App.Connections.Database3 database)
				: base(database) {
		}

		public string TryConnect() {
			return FieldSeparator;
		}
	}

}
