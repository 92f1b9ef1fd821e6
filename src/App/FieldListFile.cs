/*
 * XML-serializable wrapper whose CacheKey list is written as repeated elements without an
 * enclosing list element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace App
{
    [Serializable]
    public class FieldListFile
    {
        [XmlElement]
        public List<CacheKey> Fields = new List<CacheKey>();
    }
}
