using System;
using System.IO;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	XLS string
	/// </summary>
	public class XlsString 
	{	
		/// <summary>
		///	Option flags:
		/// Bit 	Mask 	Contents 
		/// 0 		01h 	Character compression (reference: #Character_Compression_Flag) 
		/// 		0 = Compressed (8-bit characters) 
		/// 		1 = Uncompressed (16-bit characters) 
		/// 2 		04h 	Asian phonetic settings (cb, data) (reference: #AsianPhoneticSettings)
		/// 3 		08h 	Rich-Text settings (cRun, data) (reference: #RichText) 
		/// 4-7 	F0h 	Unused 
		/// </summary>
		private byte _optionFlags;
		/// <summary>
		///	If is a wide string 
		/// </summary>
		private bool _isWideStr;
		/// <summary>
		///	All CHARARRAY and LPCHARARRAY values consist of: 
		/// BIFF8: 	Length of string signed value as USHORT (2 bytes) 
		/// 		The option flags followed by the string characters. 
		/// 		Ideally, all characters are stored as 8 bit, equivalent to a regular byte string. 
		/// 		In this case the bit in the option flags is 0. If however unicode characters 
		/// 		are used they are stored as 16-bit, and the bit is 1. 
		/// </summary>
		private ushort _strLen;
		/// <summary>
		///	Number of rich-text formatting runs 
		/// </summary>
		private ushort _RTFNumber;
		/// <summary>
		///	Size of Asian phonetic setting 
		/// </summary>
		private ushort _farEastDataSize;
		/// <summary>
		///	8 bit chars 
		/// </summary>
		private byte[] _shortData = null;
		/// <summary>
		///	16 bit chars 
		/// </summary>
		private string _wideData = String.Empty;
		/// <summary>
		///	Rich text formatting data 
		/// </summary>
		private byte[] _RTFData;
		/// <summary>
		///	far east data 
		/// </summary>
		private byte[] _farEastData;

		/// <summary>
		///	Read a string 
		/// </summary>
		/// <param name="IsWideStr"></param>
		/// <param name="Record"></param>
		/// <param name="Offset"></param>
		public unsafe XlsString( bool IsWideStr, ref BiffRecord Record, ref int Offset )
		{
			byte		idxByte = 0;
			byte		flags = 0;
			int			i = 0;

			// LenOfLen follows this flag, so it decides whether the length prefix is read as one
			// byte or two and how Save writes it back.
			_isWideStr = IsWideStr;
			
			// Read the string length from the stream 
			if ( _isWideStr )
			{
				fixed (ushort * p = &_strLen) {
					XlsUtils.ReadMem(ref Record, ref Offset, sizeof(ushort), p);
                }
			}
			else
			{
				// A one-byte length caps these strings at 255 characters, the same limit the
				// string constructor enforces.
				XlsUtils.ReadMem( ref Record, ref Offset, LenOfLen, &idxByte );
				_strLen = idxByte;
			}

			// Read the flags from the stream 
			fixed (byte* p = &_optionFlags) {
				XlsUtils.ReadMem(ref Record, ref Offset, sizeof(byte), p);
			}
			
			// This is a working copy for ReadStr, which takes both by reference, so _optionFlags
			// keeps the value read from the record.
			flags = _optionFlags;

			// Read the rich text number from the stream 
			if ( HasRichText )
			{
				fixed (ushort* p = &_RTFNumber) {
					XlsUtils.ReadMem(ref Record, ref Offset, sizeof(ushort), p);
				}
			}
			else
			{
				_RTFNumber = 0;
			}

			// Read the far east data size from the stream 
			if ( HasFarEast )
			{
				fixed (ushort* p = &_farEastDataSize) {
					XlsUtils.ReadMem(ref Record, ref Offset, sizeof(ushort), p);
				}
			}
			else
			{
				_farEastDataSize = 0;
			}

			// Read the string from the stream 
			_shortData = new byte[_strLen]; 
			// The character count comes from _strLen; ReadStr fills whichever of the byte or char
			// buffer the flags select.
			char[] charBuffer = new char[_strLen];
			XlsUtils.ReadStr( ref Record, ref Offset, ref _shortData, ref charBuffer, ref _optionFlags, ref flags, ref i, _strLen ); 

			_wideData = new string(charBuffer);
						
			// Only one form is kept afterwards: compressed strings keep _shortData and an empty
			// _wideData, wide strings keep _wideData and an empty byte array.
			if ( !HasWideChar )
			{
				_wideData = String.Empty;
			}
			else
			{
				_shortData = new byte[0];
			}

			// Read rich text formatting data 
			if ( _RTFNumber > 0 )
			{
				// Each formatting run takes 4 bytes, so 3 runs read 12 bytes.
				_RTFData = new byte[_RTFNumber*4];
				fixed (byte* p = _RTFData) {
					XlsUtils.ReadMem(ref Record, ref Offset, (ushort)(_RTFNumber * 4), p);
                }
			}
			

			// Read farEast data 
			if ( _farEastDataSize > 0 )
			{
				_farEastData = new byte[_farEastDataSize];
				fixed (byte* p=_farEastData) {
					XlsUtils.ReadMem(ref Record, ref Offset, _farEastDataSize, p);	
				}
			}
		}

		/// <summary>
		///	String constructor 
		/// </summary>
		/// <param name="IsWideStr"></param>
		/// <param name="Str"></param>
		public XlsString( bool IsWideStr, string Str )
		{
			_isWideStr = IsWideStr;
			// A one-byte length prefix cannot hold more than 255 characters.
			if( !_isWideStr && Str.Length > 255 )
			{
				throw new System.Exception( LngRes.GetResourceManager().GetString("sInvalidStringRecord") );
			}
			
			// Lengths above 65535 wrap when cast to ushort.
			_strLen = (ushort)Str.Length;
			// Only Unicode are stored now on biff8 
			// For Unicode 
			if ( IsWideStr )
				_optionFlags = 1;	
			else
				_optionFlags = 0;
 
			// Strings built here never carry rich text or phonetic data, so Save writes neither
			// block.
			_RTFNumber = 0;
			_farEastDataSize = 0;
			
			if ( !HasWideChar ) 
			{
				_shortData = XlsUtils.WideStringToStringNoCodePage( Str );
			} 
			else 
			{
				_wideData = Str;
			}
		}

		/// <summary>
		/// Orders by length-prefix size, then by option flags, then by text, so strings of
		/// different kinds never compare equal. XlsSstIndex sorts and searches with this order.
		/// </summary>
		public int Compare( XlsString Str )
		{
			if ( LenOfLen < Str.LenOfLen )
				return -1;
			if ( LenOfLen > Str.LenOfLen )
				return 1;
			if ( _optionFlags < Str.OptionFlags )
				return -1;
			if ( _optionFlags > Str.OptionFlags )
				return 1;
			if( !HasWideChar ) 
			{
				// Compressed bytes are decoded as ASCII for this comparison only, so bytes above
				// 0x7F compare as the same replacement character.
				string s1 = System.Text.Encoding.ASCII.GetString(_shortData);
				string s2 = System.Text.Encoding.ASCII.GetString(Str.ShortData);
				return string.Compare( s1, s2 );
			}
			return string.Compare( _wideData, Str.WideData );
		}

		/// <summary>
		///	Save a string value to the output stream 
		/// </summary>
		/// <param name="Stream"></param>
		public void Save( XlsStream Stream )
		{
			byte[] data = null;
			switch ( LenOfLen )
			{
				case 1:
					// GetBytes gives the little-endian bytes of the ushort, so writing one byte
					// keeps only the low byte.
					data = BitConverter.GetBytes( _strLen );
					Stream.Write( data, 1 );
					break;
				case 2:
					data = BitConverter.GetBytes( _strLen );
					Stream.Write( data, 2 );
					break;
				default:
					throw new System.Exception( LngRes.GetResourceManager().GetString("sInvalidLenOfLen") );
			}
			
			// Save Option Flags (byte can't be signed, based in the document)
			data = BitConverter.GetBytes((short) _optionFlags);
			Stream.Write( data, 0, 1 );	

			if ( HasRichText ) 
			{
				data = BitConverter.GetBytes(_RTFNumber);
				Stream.Write( data, 2 );
			}
			if ( HasFarEast ) 
			{
				data = BitConverter.GetBytes(_farEastDataSize);
				Stream.Write( data, 2 );
			}
			// Chars 
			if ( CharSize==1 ) 
			{
				if ( _strLen > 0 ) 
				{
					Stream.Write( _shortData, _shortData.Length );
				}
			} 
			else if ( _strLen > 0 ) 
			{
				// UTF-16LE gives 2 bytes per character, matching CharSize 2.
				data = System.Text.Encoding.Unicode.GetBytes(_wideData);
				Stream.Write( data, data.Length );
			}

			if ( _RTFNumber>0 ) 
			{
				Stream.Write( _RTFData, 4 * _RTFNumber ); 
			}
			if ( _farEastDataSize>0 ) 
			{
				Stream.Write( _farEastData, _farEastDataSize );
			}	

		}

		/// <summary>
		///	An bitmask where each bit is a flag describing the string style 
		/// </summary>
        public byte OptionFlags { get { return _optionFlags; } }
		
		/// <summary>
		///	The string as an array of bytes 
		/// </summary>
        public byte[] ShortData { get { return _shortData; } }

		/// <summary>
		///	The string as an array of wide characters 
		/// </summary>
        public string WideData { get { return _wideData; } }

		/// <summary>
		///	The length of the length, if is a wide string will be 2 else 1 
		/// </summary>
        public byte LenOfLen { get { return (byte)(_isWideStr ? 2 : 1); } }

		/// <summary>
		///	If the characters are wide or not 
		/// </summary>
		public bool HasWideChar { get { return ((_optionFlags & 0x1) != 0); } }
		
		/// <summary>
		///	The size of each character from string in bytes 
		/// </summary>
        public byte CharSize { get { return (byte)(HasWideChar ? 2 : 1); } }

		/// <summary>
		///	If the string has information for rich text 
		/// </summary>
		public bool HasRichText { get { return (_optionFlags & (1 << 3)) == (1 << 3); } }
		
		/// <summary>
		///	If the string has information about east asian charsets 
		/// </summary>
		public bool HasFarEast { get { return (_optionFlags & (1 << 2)) == (1 << 2); } }

		/// <summary>
		///	The content of the string 
		/// </summary>
		public string Value 
		{
			get 
			{
				if ( !HasWideChar ) 
				{
					return XlsUtils.StringToWideStringNoCodePage( _shortData );
				} 
				else 
				{
					return WideData;
				}
			}
		}

		/// <summary>
		///	The total size of the string in bytes 
		/// </summary>
		public int TotalSize 
		{
			get 
			{
				// For example, a wide-length compressed 5-character string takes 2 + 1 + 5 = 8
				// bytes. With 2 rich-text runs that grows by 2 + 8, to 18.
				int result = LenOfLen + 1 /* 1 byte for the flags */ + (_strLen*CharSize);
				if ( HasRichText ) 
				{
					result += 2 + (4*_RTFNumber);
				}
				if ( HasFarEast )
				{
					result += 2 + _farEastDataSize;
                }
				return result;
			}
		}
    }
}
