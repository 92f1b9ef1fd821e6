/*
 * Stores title, body and footer text with visibility flags, a message list, a caption and a dirty
 * flag, and resolves one of the three texts on request. ResolveSlot picks the text by kind and
 * passes it to ReplaceConnectionToken, which swaps a token string from the resource table for the
 * given connection text.
 */
namespace App.Core
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	public class ScriptTokens
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool dirty;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string caption;

		public bool TitleVisible;
		public string TitleText;
		public bool BodyVisible;
		public string BodyText;
		public List<string> Messages = new List<string>();
		public string FooterText;

		public bool Dirty
		{
			get { return dirty; }
			set { dirty = value; }
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		public string ResolveSlot(ScriptTokenKind kind, string connection)
		{
			string result = null;
			// Any kind value outside the three cases leaves result null.
			switch (kind)
			{
				case ScriptTokenKind.Title:
					result = ReplaceConnectionToken(TitleText, connection);
					break;
				case ScriptTokenKind.Body:
					result = ReplaceConnectionToken(BodyText, connection);
					break;
				case ScriptTokenKind.Footer:
					result = ReplaceConnectionToken(FooterText, connection);
					break;
			}
			return result;
		}

		private string ReplaceConnectionToken(string text, string connection)
		{
			// Null or empty text is returned as is, so Replace is only called on real content.
			if (string.IsNullOrEmpty(text)) return text;
			return text.Replace(Resources2.LazyStringTable.LoadString2323(), connection);
		}

		public enum ScriptTokenKind
		{
			Title = 0,
			Body = 1,
			Footer = 2,
			// The obfuscated names of the three, in order, as QueryEditorForm uses them.
			akR = Title,
			akr = Body,
			akS = Footer,
		}
	}
}
