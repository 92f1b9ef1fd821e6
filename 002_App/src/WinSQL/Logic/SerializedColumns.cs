/*
 * XML-serializable DBColumn list that DatabaseBundle writes and reads as a bundle's column file.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WinSQL.Logic
{
    [Serializable]
    public class SerializedColumns
    {
        [XmlElement]
        public List<DBColumn> Columns = new List<DBColumn>();
    }
}
