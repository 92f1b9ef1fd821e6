using System.Collections.Generic;
using App.Connections;
using Dialogs2;

namespace App.Editing2
{
	/// <summary>
	/// The restore wizard as its pages see it: the backup being restored and the target database.
	/// </summary>
	internal interface DatabaseContext
	{
		/// <summary>The job holding the opened backup.</summary>
		BackupJob a();

		/// <summary>True when views, procedures and triggers can be restored: the backup comes
		/// from the same kind of database as the target.</summary>
		bool A();

		/// <summary>The target database.</summary>
		Database3 D();

		Database3 GetConnection();

		/// <summary>The objects chosen for the restore.</summary>
		List<ImportTable> GetTables();

		bool LoadSourceTableData(ImportTable table);

		void OnBackupLoaded();

		/// <summary>Opens the backup file; null when it cannot be read.</summary>
		BackupRestoreInfo ReadBackupInfo(string fileName);
	}
}
