/*
 * Wraps a PkField list so each item serializes as its own XML element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace WinSQL.Logic
{
	[Serializable]
	public class SerializedPkFields
	{
		[XmlElement]
		public List<PkField>
			PkFields =
				new List<PkField>();
	}
}
