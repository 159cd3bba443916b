/*
 * One entry of an OfficeArt property table (0xF00B): a 16-bit property word (property ID in the
 * low 14 bits, 0x4000 for a blip ID, 0x8000 for complex data) and a 32-bit value. For a complex
 * property the value is the byte length of the extra data, here the UTF-16 text in StrValue,
 * which MsoOPT writes after all the 6-byte entries.
 */
using System;
using System.Text;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// A single property of an MsoOPT table.
	/// </summary>
	public class MsoOPTData
	{
		private ushort _options;
		private uint _value;
		private string _strValue = string.Empty;

		/// <summary>
		/// A simple property: the value is stored in the entry itself.
		/// </summary>
		public MsoOPTData(ushort Options, uint Value)
		{
			_options = Options;
			_value = Value;
		}

		/// <summary>
		/// A complex property carrying text: the 0x8000 bit is set and Value becomes the UTF-16
		/// byte length of the text.
		/// </summary>
		public MsoOPTData(ushort Options, string StrValue)
		{
			_options = (ushort)(Options | 0x8000);
			this.StrValue = StrValue;
		}

		public ushort Options
		{
			get { return _options; }
			set { _options = value; }
		}

		public uint Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Setting the text also sets Value to its UTF-16 byte length, the number of bytes MsoOPT
		/// writes for it.
		/// </summary>
		public string StrValue
		{
			get { return _strValue; }
			set
			{
				_strValue = (value == null) ? string.Empty : value;
				_value = (uint)Encoding.Unicode.GetByteCount(_strValue);
			}
		}
	}
}
