/*
 * Declares a hook to run just before an object is serialized and another to run right after it is
 * deserialized.
 */
#region Using directives
using System.IO.Compression;
using System.Xml.Serialization; 
#endregion

namespace WinSQL.Logic
{  
    public interface ISerializeEvent
    {
        void AboutToSerialize();
        void RightAfterDeserializtion();
    }
}
