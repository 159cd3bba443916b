using System;
using System.Collections;
using System.IO;
using ZalleVia.Xls.Common;
using System.Text;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	A list for call sstString instances 
	/// </summary>
	public class SstStringList : IEnumerable
	{
		/// <summary>
		///	Custom comparer for instances of SstString 
		/// </summary>
		private class CompareStrings : IComparer
		{
			/// <summary>
			/// Sorting here compares with case, as Find does, so the binary search can rely on
			/// this ordering.
			/// </summary>
			int IComparer.Compare( object Item1, object Item2 )
			{
				return string.Compare( ( Item1 as SstString ).Value, ( Item2 as SstString ).Value );
			}
		}

		// The SstStrings instance that will contain this instance 
		private SstStrings _strings;
		// The items of the list
		private ArrayList _sstStringList = new ArrayList();	
		
		// The SstStrings serves as constructor for this class

		/// <summary>
		///	Constructor 
		/// </summary>
		/// <param name="Strings"></param>
		public SstStringList( SstStrings Strings )
		{
			_strings = Strings;
		}

		public IEnumerator GetEnumerator() 
		{
			return _sstStringList.GetEnumerator();
		}

		public int Add( SstString Item )
		{
			return _sstStringList.Add( Item );
		}

		public void Delete( int Index )
		{
			_sstStringList.RemoveAt( Index );
		}

		public void Insert( int Index, SstString Item ) 
		{
			_sstStringList.Insert( Index, Item );
		}

		/// <summary>
		///	Find a SstString for reference by its value 
		/// </summary>
		/// <param name="Value"></param>
		/// <param name="Index"></param>
		/// <returns></returns>
		public bool Find( string Value, ref int Index )
		{
			bool result = false;
			int low = 0;
			int high = Count - 1;
			while ( low <= high )
			{
				int middle = ( low + high ) / 2;
				int compared = string.Compare( this[middle].Value, Value );
				if ( compared < 0 ) 
				{
					low = middle + 1;
				} 
				else 
				{
					high = middle - 1;
					if ( compared == 0 ) 
					{
						result = true;
						low = middle;
					}
				}
			}
			// When found, Index becomes the string's ID; otherwise it is the insertion position in
			// the list.
			Index = low;
			if ( result )
				Index = this[Index].ID;

			return result;
		}
		
		/// <summary>
		///	Same as sort of a list of BiffColInfo 
		/// </summary>
		public void Sort()
		{
			_sstStringList.Sort( new CompareStrings() );
		}

		// Write the header of a CONTINUE record 
		private void WriteCONTINUE( System.IO.Stream Stream ) 
		{
			byte[] structByte;
			ZalleVia.Xls.Common.BIFF_HEADER generic_header;	
					
			generic_header.ID = (ushort) BiffRecordId.CONTINUE;
			// CONTINUE lengths are taken from a list prepared ahead of time, one entry per header,
			// in order. Each call uses up the next entry.
			generic_header.Length = (ushort)_strings.ContinueList[ _strings.ContinueIndex ];

			_strings.ContinueIndex++;

			structByte = ZalleVia.Xls.Common.BIFF_HEADER.GetBytes(generic_header);
			Stream.Write( structByte, 0, structByte.Length); 
		}
		
		/// <summary>
		///	Save a string value to the output stream 
		/// </summary>
		/// <param name="Index"></param>
		/// <param name="Stream"></param>
		public void Save( int Index, Stream Stream ) 
		{
			/*
			strlen: 16 bits, len = strlen
			flag: = 1 => 16 bits value stored,
			flag:	= 0 => 8 bits value stored,
			string: len * (let dep) flag

			*/
			
			string strwrt = this[Index].Value;
			int realStrLen = strwrt.Length; 
			// Every string is written as UTF-16 (flag 1), so the size is 2 bytes per character
			// plus a 2-byte length and a 1-byte flag. For example, 10 characters take 23 bytes.
			int StrLenR = realStrLen * 2 + 3;

			byte OptionFlags = 1;
			ushort strLen = 0;
			byte[] newBytes = null;

			int HeaderLen = System.Runtime.InteropServices.Marshal.SizeOf( typeof(BIFF_HEADER) );
			
			// Check that this string entry and its headers can be stored 
			// in the current SST record.
			// We don't need to check about the elements of SST/CONTINUE since are predefined 
			// in the list of 'strings' created before
			if ( _strings.BytesWritten + StrLenR > 0x2020 ) 
			{
				// First write the extra CONTINUE header before this string
				// this is written to a stream object
				WriteCONTINUE(Stream);

				_strings.BytesWritten = 0;
				
				if ( StrLenR > 0x2020 ) 
				{
					// The string doesn't fit


					//---> Save the string header
					
					// First header
					strLen = (ushort)strwrt.Length;
					newBytes = BitConverter.GetBytes(strLen);
					Stream.Write( newBytes, 0, newBytes.Length );

					// OptionFlags
					newBytes = BitConverter.GetBytes((short)OptionFlags);
					Stream.Write(newBytes, 0, 1);

					// First part of string

					// To avoid a bug in the .NET framework, this allow to encoding a text bigger
					// than the buffer in two time.
					System.Text.UnicodeEncoding uniCode = new System.Text.UnicodeEncoding();
					newBytes = uniCode.GetBytes(strwrt);
					
					Stream.Write( newBytes, 0, 0x2020 - HeaderLen );

					// Second header
					StrLenR -= ( 0x2020 - 2 );

					int OffSetStr = 0x2020 - HeaderLen;

					while ( StrLenR > 0x2020 ) 
					{	
						WriteCONTINUE(Stream);

						// Write the OptionsFlags byte (continue)
						newBytes = BitConverter.GetBytes((short)OptionFlags);
						Stream.Write(newBytes, 0, 1);

						// Write the string
						newBytes = uniCode.GetBytes(strwrt);
						Stream.Write( newBytes, OffSetStr, 0x2020 - 2 );
						
						// New positions
						OffSetStr += 0x2020 - 2;
						StrLenR -= ( 0x2020 - 2 );
                    }

					// Write the third (if necessary) header
					if ( StrLenR > 0 ) 
					{
						WriteCONTINUE(Stream);

						// Write the OptionsFlags byte (continue)
						newBytes = BitConverter.GetBytes((short)OptionFlags);
						Stream.Write(newBytes, 0, 1);

						newBytes = uniCode.GetBytes(strwrt);
						Stream.Write( newBytes, OffSetStr, StrLenR - 1 );
						_strings.BytesWritten = StrLenR;
					}

				} 
				else 
				{
					// One more CONTINUE fits the string

					// First header
					strLen = (ushort)strwrt.Length;
					newBytes = BitConverter.GetBytes( strLen );
					Stream.Write( newBytes, 0, newBytes.Length );

					// Write option flags
					newBytes = BitConverter.GetBytes((short)OptionFlags);
					Stream.Write(newBytes, 0, 1);

					// string
					System.Text.UnicodeEncoding uniCode = new System.Text.UnicodeEncoding();
					newBytes = uniCode.GetBytes(strwrt);
					Stream.Write( newBytes, 0, StrLenR - (HeaderLen -1) );

					// BytesWritten tracks the bytes in the current record, and the record-size
					// check above depends on it.
					_strings.BytesWritten += StrLenR;
				}
			} 
			else 
			{
				// String fit in current SST/CONTINUE. Just write that and go on....

				// First header
				strLen = (ushort)strwrt.Length;
				newBytes = BitConverter.GetBytes(strLen);
				Stream.Write( newBytes, 0, newBytes.Length );

				// OptionFlags
				newBytes = BitConverter.GetBytes((short)OptionFlags);
				Stream.Write(newBytes, 0, 1);

				// string
				System.Text.UnicodeEncoding uniCode = new System.Text.UnicodeEncoding();
				newBytes = uniCode.GetBytes(strwrt);
				// StrLenR - (HeaderLen - 1) is the character byte count only when HeaderLen is 4:
				// 23 - 3 = 20 for 10 characters.
				Stream.Write( newBytes, 0, StrLenR - (HeaderLen -1) );
				
				_strings.BytesWritten += StrLenR;
			}
		}
		
		/// <summary>
		///	The number of strings in this list 
		/// </summary>
		public int Count
		{
			get { return _sstStringList.Count; }
		}
		
		/// <summary>
		///	Give access to list strings by index 
		/// </summary>
		public SstString this[int Index] 
		{
			get 
			{
				return _sstStringList[Index] as SstString;
			}
			set 
			{
				_sstStringList[Index] = value;
			}
		}

		/// <summary>
		///	The SSTStrings instance that defines the list 
		/// </summary>
		public SstStrings Strings
		{
			get { return _strings; }
		}
	}
}
