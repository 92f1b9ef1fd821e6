using Data.Generation;

namespace WinSQL.Logic
{
	/// <summary>
	/// Test data taken from a column of another table: each row picks one random row of that
	/// table, the same row for every field of the generated row.
	/// </summary>
	public class TdFieldFromTable : TdFieldInfo
	{
		public string TableName;

		public string FieldName;

		public override FieldValueSource GetFieldInfoType()
		{
			return FieldValueSource.FromOtherTable;
		}

		public override object GenerateData(int maxLength, int minLength, int rowNumber)
		{
			return ResultCache.GetInstance().GetValueByColumn(TableName, FieldName, rowNumber);
		}
	}
}
