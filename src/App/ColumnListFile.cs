/*
 * XML-serializable wrapper whose TableRef list is written as repeated elements without an
 * enclosing list element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace App
{
    [Serializable]
    public class ColumnListFile
    {
        [XmlElement]
        public List<TableRef> Columns = new List<TableRef>();
    }
}
