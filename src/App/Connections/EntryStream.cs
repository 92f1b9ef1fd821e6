using System;
using System.IO;
using System.Text;

namespace App.Connections
{
	/// <summary>
	/// A binary record file (query history, exported tables, column lists): strings as a length
	/// and UTF-8 bytes (-1 for null), ints, doubles and bools in fixed size. Every call returns the
	/// bytes it wrote or read, or -1 when it failed. IsOpen tells whether the file opened; if not, ErrorMessage
	/// holds the reason.
	/// </summary>
	public class EntryStream
	{
		public bool IsOpen;
		public string ErrorMessage;

		private BinaryReader reader;
		private BinaryWriter writer;

		/// <summary>
		/// Opens the file for reading (forReading) or creates it for writing.
		/// </summary>
		public EntryStream(string path, bool forReading)
		{
			try
			{
				if (forReading)
				{
					reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read), Encoding.UTF8);
				}
				else
				{
					writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write), Encoding.UTF8);
				}
				IsOpen = true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				IsOpen = false;
			}
		}

		public int WriteString(string text)
		{
			try
			{
				if (text == null)
				{
					writer.Write(-1);
					return 4;
				}
				byte[] bytes = Encoding.UTF8.GetBytes(text);
				writer.Write(bytes.Length);
				writer.Write(bytes);
				return 4 + bytes.Length;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		public int WriteInt(int value)
		{
			try
			{
				writer.Write(value);
				return 4;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		public int WriteDouble(double value)
		{
			try
			{
				writer.Write(value);
				return 8;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		public int WriteBool(bool value)
		{
			try
			{
				writer.Write(value);
				return 1;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		public int ReadString(out string text)
		{
			text = null;
			try
			{
				int length = reader.ReadInt32();
				if (length < 0)
				{
					return 4;
				}
				byte[] bytes = reader.ReadBytes(length);
				if (bytes.Length < length)
				{
					return -1;
				}
				text = Encoding.UTF8.GetString(bytes);
				return 4 + length;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		public int ReadInt(out int value)
		{
			value = 0;
			try
			{
				value = reader.ReadInt32();
				return 4;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		public int ReadDouble(out double value)
		{
			value = 0;
			try
			{
				value = reader.ReadDouble();
				return 8;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		public int ReadBool(out bool value)
		{
			value = false;
			try
			{
				value = reader.ReadBoolean();
				return 1;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Moves the read position to the given byte offset, e.g. past a header read earlier.
		/// </summary>
		public void Seek(long position)
		{
			reader.BaseStream.Seek(position, SeekOrigin.Begin);
		}

		public void Close()
		{
			if (reader != null)
			{
				reader.Close();
				reader = null;
			}
			if (writer != null)
			{
				writer.Close();
				writer = null;
			}
		}
	}
}
