/*
 * Declares an edition enum and an interface with serialization callbacks.
 */
namespace WinSQL.Logic;

public enum WinSqlEdition
{
    WseLite = 0,
    WseStandard,
    WseProfessional,
    WseTrial
}

public interface ISerializeEvent
{
    void AboutToSerialize();
    void RightAfterDeserializtion();
}
