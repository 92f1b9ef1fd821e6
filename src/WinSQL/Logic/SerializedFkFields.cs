/*
 * Wraps an FkField list so each item serializes as its own XML element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace WinSQL.Logic
{
	[Serializable]
	public class SerializedFkFields
	{
		[XmlElement]
		public List<FkField>
			FkFields =
				new List<FkField>();
	}
}
