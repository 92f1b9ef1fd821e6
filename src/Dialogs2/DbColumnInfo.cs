/*
 * Describes a column or parameter on top of DBColumn and round-trips it through a byte array.
 * ToBytes writes four 4-byte integers (Flags, ColumnType, Datatype and a 1/0 nullable flag),
 * followed by Handle and Label as length-prefixed UTF-8 text. The byte[] constructor reads that
 * same layout back in the same order. ParseType and GetTypeLabel convert ColumnType from numeric
 * text and to display text, and SetHandle fills Handle and Label while marking Flags.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using App.Connections;
using App.Core;
using Resources2;
using WinSQL.Logic;

namespace Dialogs2
{
	public class DbColumnInfo : DBColumn
	{
		public const int KindNone = 0;

		public const int KindPending = 1;

		public const int KindReady = 2;

		/// <summary>
		/// Used as a bit field: SetHandle ORs in 1, and also 2 when ready, which are the values of
		/// KindPending and KindReady, and nothing here clears a bit.
		/// </summary>
		public int Flags;

		public ColumnType ColumnType = ColumnType.Input;

		public object Handle;

		public bool IsNullable;

		public string Label;

		public int Reserved;

		public DbColumnInfo()
		{
		}

		/// <summary>
		/// Reads the fields in the exact order ToBytes writes them, and a zero or negative length
		/// leaves Handle or Label null. Any exception is logged and stops the reading, so every
		/// field after the failure keeps its default; for example, with only four bytes present,
		/// Flags is set but ColumnType stays Input.
		/// </summary>
		public DbColumnInfo(byte[] data)
		{
			MemoryStream stream = new MemoryStream(data);
			try
			{
				Flags = ServerMessage.ToInt32(ServerMessage.ReadBytes(stream, 4));
				ColumnType = (ColumnType)ServerMessage.ToInt32(ServerMessage.ReadBytes(stream, 4));
				Datatype = ServerMessage.ToInt32(ServerMessage.ReadBytes(stream, 4));
				IsNullable = ServerMessage.ToInt32(ServerMessage.ReadBytes(stream, 4)) == 1;
				int length = ServerMessage.ToInt32(ServerMessage.ReadBytes(stream, 4));
				if (length > 0)
				{
					Handle = Encoding.UTF8.GetString(ServerMessage.ReadBytes(stream, length));
				}
				length = ServerMessage.ToInt32(ServerMessage.ReadBytes(stream, 4));
				if (length > 0)
				{
					Label = Encoding.UTF8.GetString(ServerMessage.ReadBytes(stream, length));
				}
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetReadErrorPrefix() + ex.Message);
			}
		}

		public DbColumnInfo(DBColumn column)
		{
			CloneFrom(column);
		}

		public string GetTypeLabel()
		{
			if (ColumnType == ColumnType.Unknown)
			{
				return LazyStringTable.GetUnknownLabel();
			}
			if (ColumnType == ColumnType.Input)
			{
				return LazyStringTable.GetInputLabel();
			}
			if (ColumnType == ColumnType.InputOutput)
			{
				return LazyStringTable.GetInputOutputLabel();
			}
			if (ColumnType == ColumnType.ResultColumn)
			{
				return LazyStringTable.GetCachedString1077();
			}
			if (ColumnType == ColumnType.Output)
			{
				return LazyStringTable.GetOutputLabel();
			}
			if (ColumnType == ColumnType.ReturnValue)
			{
				return LazyStringTable.GetReturnValueLabel();
			}
			if (ColumnType == ColumnType.InputOutputStream)
			{
				return LazyStringTable.GetInputOutputStreamLabel();
			}
			if (ColumnType == ColumnType.OutputStream)
			{
				return LazyStringTable.GetOutputStreamLabel();
			}
			return LazyStringTable.GetInvalidLabel();
		}

		/// <summary>
		/// ReturnValue is reported as Output, and every other kind is returned unchanged.
		/// </summary>
		public ColumnType GetBaseType()
		{
			if (ColumnType == ColumnType.ReturnValue)
			{
				return ColumnType.Output;
			}
			return ColumnType;
		}

		/// <summary>
		/// Maps 0 to 5 to the kinds in the listed order, 8 to InputOutputStream and 16 to
		/// OutputStream. Text that is not an integer, and also 6, 7 or any other number, gives
		/// Invalid; for example, "16" yields OutputStream, while "9" or "abc" yields Invalid.
		/// </summary>
		public void ParseType(string text)
		{
			if (!int.TryParse(text, out int code))
			{
				ColumnType = ColumnType.Invalid;
				return;
			}
			switch (code)
			{
			case 0:
				ColumnType = ColumnType.Unknown;
				break;
			case 1:
				ColumnType = ColumnType.Input;
				break;
			case 2:
				ColumnType = ColumnType.InputOutput;
				break;
			case 3:
				ColumnType = ColumnType.ResultColumn;
				break;
			case 4:
				ColumnType = ColumnType.Output;
				break;
			case 5:
				ColumnType = ColumnType.ReturnValue;
				break;
			case 8:
				ColumnType = ColumnType.InputOutputStream;
				break;
			case 16:
				ColumnType = ColumnType.OutputStream;
				break;
			case 6:
				ColumnType = ColumnType.Invalid;
				break;
			case 7:
				ColumnType = ColumnType.Invalid;
				break;
			default:
				ColumnType = ColumnType.Invalid;
				break;
			}
		}

		public void SetHandle(int handle, string label, bool ready)
		{
			Handle = new IntPtr(handle);
			Label = label;
			Flags |= 1;
			if (ready)
			{
				Flags |= 2;
			}
		}

		public byte[] ToBytes()
		{
			MemoryStream stream = new MemoryStream();
			try
			{
				stream.Write(ServerMessage.GetBytes(Flags), 0, 4);
				stream.Write(ServerMessage.GetBytes((int)ColumnType), 0, 4);
				stream.Write(ServerMessage.GetBytes(Datatype), 0, 4);
				stream.Write(ServerMessage.GetBytes(IsNullable ? 1 : 0), 0, 4);
				// A null Handle or Label is written as the placeholder text, so after reading it
				// back it is no longer null. A non-null Handle is written as its ToString text, so
				// it always comes back as a string.
				if (Handle == null)
				{
					stream.Write(ServerMessage.GetBytes(LazyStringTable.GetNullPlaceholder().Length), 0, 4);
					stream.Write(Encoding.UTF8.GetBytes(LazyStringTable.GetNullPlaceholder()), 0, LazyStringTable.GetNullPlaceholder().Length);
				}
				else
				{
					byte[] handleBytes = Encoding.UTF8.GetBytes(Handle.ToString());
					stream.Write(ServerMessage.GetBytes(handleBytes.Length), 0, 4);
					stream.Write(handleBytes, 0, handleBytes.Length);
				}
				if (Label == null)
				{
					stream.Write(ServerMessage.GetBytes(LazyStringTable.GetNullPlaceholder().Length), 0, 4);
					stream.Write(Encoding.UTF8.GetBytes(LazyStringTable.GetNullPlaceholder()), 0, LazyStringTable.GetNullPlaceholder().Length);
				}
				else
				{
					byte[] labelBytes = Encoding.UTF8.GetBytes(Label);
					stream.Write(ServerMessage.GetBytes(labelBytes.Length), 0, 4);
					stream.Write(labelBytes, 0, labelBytes.Length);
				}
				return stream.ToArray();
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetWriteErrorPrefix() + ex.Message);
				return new byte[0];
			}
		}
	}
}
