namespace Dialogs2
{
	/// <summary>
	/// A named entry with a value, as listed in the key/value grids and the template picker.
	/// </summary>
	public class EntityBase
	{
		private readonly string key;

		private readonly string value;

		public EntityBase()
		{
		}

		public EntityBase(string key, string value)
		{
			this.key = key;
			this.value = value;
		}

		public string FetchUserName()
		{
			return key;
		}

		public string FetchPassword()
		{
			return value;
		}
	}
}
