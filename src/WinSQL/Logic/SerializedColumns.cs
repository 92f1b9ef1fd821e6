/*
 * Wraps a DBColumn list so each column serializes as its own XML element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using WinSQL.Logic;

namespace WinSQL.Logic
{
	[Serializable]
	public class SerializedColumns
	{
		[XmlElement]
		public List<DBColumn>
			Columns =
				new List<DBColumn>();
	}
}
