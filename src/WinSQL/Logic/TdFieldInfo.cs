using System;
using System.Globalization;
using System.Text;

namespace WinSQL.Logic
{
	/// <summary>
	/// How test data is made for one column: random values of the column's type family, a share
	/// of nulls, or the column left out.
	/// </summary>
	public class TdFieldInfo
	{
		private static readonly Random random = new Random();

		private const string Letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789 ";

		public string ColumnName;

		/// <summary>1 leaves the column out of the generated rows.</summary>
		public int Ignored;

		/// <summary>Share of rows, in percent, that get null.</summary>
		public int NullPercentage;

		public DataTypeFamily Family;

		/// <summary>Digits after the decimal point of a DtfFloat value.</summary>
		public int Scale;

		public TdFieldInfo()
		{
		}

		public TdFieldInfo(string columnName, DataTypeFamily family)
		{
			ColumnName = columnName;
			Family = family;
		}

		public virtual FieldValueSource GetFieldInfoType()
		{
			return FieldValueSource.RandomValues;
		}

		/// <summary>
		/// One value as the text bound to the column: maxLength caps text and the digits of
		/// numbers; minLength is the shortest text made.
		/// </summary>
		public virtual object GenerateData(int maxLength, int minLength, int rowNumber)
		{
			lock (random)
			{
				switch (Family)
				{
					case DataTypeFamily.DtfInteger:
						{
							int digits = Math.Max(1, Math.Min(9, maxLength));
							int limit = (int)Math.Pow(10, digits);
							return random.Next(0, limit).ToString(CultureInfo.InvariantCulture);
						}
					case DataTypeFamily.DtfFloat:
						{
							int digits = Math.Max(1, Math.Min(9, maxLength - Scale));
							double value = random.NextDouble() * Math.Pow(10, digits - 1);
							return Math.Round(value, Math.Max(0, Math.Min(Scale, 6))).ToString(CultureInfo.InvariantCulture);
						}
					case DataTypeFamily.DtfDateTime:
						{
							DateTime value = new DateTime(2000, 1, 1).AddSeconds(random.Next(0, 30 * 365 * 24 * 3600));
							return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
						}
					case DataTypeFamily.DtfBit:
						return random.Next(0, 2).ToString(CultureInfo.InvariantCulture);
					case DataTypeFamily.DtfBinary:
					case DataTypeFamily.DtfBlob:
						{
							byte[] bytes = new byte[Math.Max(1, Math.Min(maxLength, 64))];
							random.NextBytes(bytes);
							return bytes;
						}
					default:
						{
							int cap = Math.Max(1, Math.Min(maxLength, 64));
							int length = random.Next(Math.Max(1, Math.Min(minLength, cap)), cap + 1);
							StringBuilder text = new StringBuilder(length);
							for (int index = 0; index < length; index++)
							{
								text.Append(Letters[random.Next(Letters.Length)]);
							}
							return text.ToString().Trim().Length == 0 ? "x" : text.ToString();
						}
				}
			}
		}
	}
}
