namespace App.Editing2
{
	/// <summary>
	/// What the restore wizard shows of an opened backup file.
	/// </summary>
	public class BackupRestoreInfo
	{
		private readonly string createdOn;

		private readonly int objectCount;

		private readonly string sourceRdbms;

		private readonly string targetRdbms;

		public BackupRestoreInfo(string createdOn, int objectCount, string sourceRdbms, string targetRdbms)
		{
			this.createdOn = createdOn;
			this.objectCount = objectCount;
			// Only the two RDBMS names turn null into an empty string. createdOn may stay null,
			// and objectCount is stored as given.
			this.sourceRdbms = sourceRdbms ?? string.Empty;
			this.targetRdbms = targetRdbms ?? string.Empty;
		}

		public string GetCreatedOn()
		{
			return createdOn;
		}

		public int GetObjectCount()
		{
			return objectCount;
		}

		public string GetSourceRdbms()
		{
			return sourceRdbms;
		}

		public string GetTargetRdbms()
		{
			return targetRdbms;
		}
	}
}
