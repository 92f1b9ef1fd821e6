/*
 * Contract for a named provider bound to an IDatabaseContext. It looks up names and returns typed
 * values, often with a caller-given default, through overloads of Measure, Adjust and Check. It
 * also lists names and aliases, assigns and removes values, and raises Mutated and Refreshed
 * events.
 */
namespace App.Sessions
{
	public interface ISchemaProvider
	{
		IDatabaseContext Context { get; }

		string Name { get; set; }

		SessionOptions Options { get; }

		bool HasTable(string name);

		string GetTableName(string name);

		string Resolve(string name, string defaultValue);

		string Quote(string name);

		string Unquote(string name);

		string Qualify(string schema, string name);

		int CountRows(string name);

		int Measure(string name, bool flag);

		int Measure(string name, int defaultValue);

		int Measure(string name, int defaultValue, bool flag);

		long GetLength(string name);

		/// <summary>
		/// An argument such as 5L binds to this long overload, while a plain 5 binds to the int
		/// overload above.
		/// </summary>
		long Measure(string name, long defaultValue);

		bool IsValid(string name);

		bool Check(string name, bool defaultValue);

		float GetRatio(string name);

		float Adjust(string name, float defaultValue);

		double GetWeight(string name);

		/// <summary>
		/// A literal such as 1.0 is a double and binds here, while 1.0f binds to the float Adjust.
		/// </summary>
		double Adjust(string name, double defaultValue);

		string[] ListNames();

		string[] ListAliases();

		void Assign(string name, object value);

		void Remove(string name);

		event ValueChangedHandler Mutated;

		event ValueChangedHandler Refreshed;
	}
}
