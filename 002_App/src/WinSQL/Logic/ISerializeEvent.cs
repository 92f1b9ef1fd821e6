/*
 * Two parameterless hooks, one named for before serialization and one for after deserialization.
 */
namespace WinSQL.Logic
{
	public interface ISerializeEvent
	{
		void AboutToSerialize();

		void RightAfterDeserializtion();
	}
}
