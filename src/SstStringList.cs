/*
 * Keeps shared string entries in an ArrayList and writes each one into a shared string table
 * stream. Before any write that would take the running byte count past 0x2020, it starts a
 * continuation record. The running count, the queue of continuation lengths and the position in
 * that queue all live in the SstStrings object passed to the constructor. Because every Save call
 * and WriteCONTINUE advance this shared state, strings must be written in table order. Find needs
 * the list to be sorted by Value first.
 */
using System;
using System.Collections;
using System.IO;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	public class SstStringList : IEnumerable
	{
		private ArrayList _sstStringList = new ArrayList();
		private SstStrings _strings;

		public SstStringList(SstStrings Strings)
		{
			_strings = Strings;
		}

		public IEnumerator GetEnumerator()
		{
			return _sstStringList.GetEnumerator();
		}

		public int Add(SstString Item)
		{
			return _sstStringList.Add(Item);
		}

		public void Delete(int Index)
		{
			_sstStringList.RemoveAt(Index);
		}

		public void Insert(int Index, SstString Item)
		{
			_sstStringList.Insert(Index, Item);
		}

		/// <summary>
		/// Binary search by Value. On a match it keeps searching to the left, so the first equal
		/// entry wins, and it returns that entry's ID in Index. On a miss, Index is the insertion
		/// position: looking for "b" in ["a", "c"] gives 1.
		/// </summary>
		public bool Find(string Value, ref int Index)
		{
			bool ret = false;
			int iLow = 0;
			int iHigh = Count - 1;
			while (iLow <= iHigh)
			{
				int iMid = (iLow + iHigh) >> 1;
				int result = string.Compare(this[iMid].Value, Value);
				if (result < 0)
				{
					iLow = iMid + 1;
				}
				else
				{
					iHigh = iMid - 1;
					if (result == 0)
					{
						ret = true;
						iLow = iMid;
					}
				}
			}
			Index = iLow;
			if (ret)
			{
				Index = this[Index].ID;
			}
			return ret;
		}

		public void Sort()
		{
			_sstStringList.Sort(new CompareStrings());
		}

		/// <summary>
		/// Writes only a CONTINUE header. Its length is the next precomputed entry of ContinueList,
		/// so the bytes written after it must add up to that length.
		/// </summary>
		private void WriteCONTINUE(Stream Stream)
		{
			byte[] Bytes = null;
			BIFF_HEADER Rec;
			Rec.ID = XlsBiffSSTItems.bsiContinue;
			Rec.Length = (ushort)_strings.ContinueList[_strings.ContinueIndex];
			_strings.ContinueIndex++;
			Bytes = BIFF_HEADER.GetBytes(Rec);
			Stream.Write(Bytes, 0, Bytes.Length);
		}

		/// <summary>
		/// Writes one string as a 16-bit character count, one flag byte and the UTF-16 text.
		/// BytesLen is therefore 2 per character plus 3, so "abc" takes 9 bytes.
		/// </summary>
		public void Save(int Index, Stream Stream)
		{
			string Str = this[Index].Value;
			int strLen = Str.Length;
			// Get en the total length to be written, cause the character
			// count is max 65535, is better this checking before
			int BytesLen = strLen * 2 + 3;
			byte Flags = 1; // Unicode without extras (ExtRst and RichText)
			ushort Chars = 0;
			byte[] Bytes = null;
			System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding();
			// When the string would push the current record past 0x2020 bytes, a CONTINUE header
			// is written first and the running count restarts at zero.
			if ((_strings.BytesWritten + BytesLen) > 0x2020)
			{
				WriteCONTINUE(Stream);
				_strings.BytesWritten = 0;
				// The string is longer than one record. The first piece carries the count, the
				// flag and 0x2020 - 4 text bytes. Each later CONTINUE starts with the flag byte
				// again, followed by up to 0x2020 - 2 more text bytes, so no character is cut.
				if (BytesLen > 0x2020)
				{
					// The string can't fit in one Continue
					// so must be broken in several records
					// Write first portion
					Chars = (ushort)Str.Length;
					Bytes = BitConverter.GetBytes(Chars);
					Stream.Write(Bytes, 0, Bytes.Length);
					Bytes = BitConverter.GetBytes((short)Flags);
					// Don't write the last byte
					Stream.Write(Bytes, 0, 1);
					Bytes = enc.GetBytes(Str);
					Stream.Write(Bytes, 0, 0x2020 - 4);
					BytesLen -= 0x2020 - 2;
					// Write the pieces on Continue records
					int Temp = Flags;
					int Pos = 0x2020 - 4;
					while (BytesLen > 0x2020)
					{
						WriteCONTINUE(Stream);
						Bytes = BitConverter.GetBytes(Temp);
						Stream.Write(Bytes, 0, 1);
						Bytes = enc.GetBytes(Str);
						Stream.Write(Bytes, Pos, 0x2020 - 2);
						Pos += 0x2020 - 2;
						BytesLen -= 0x2020 - 2;
					}
					// Write the remaining string in a new Continue
					if (BytesLen > 0)
					{
						WriteCONTINUE(Stream);
						Bytes = BitConverter.GetBytes(Temp);
						Stream.Write(Bytes, 0, 1);
						Bytes = enc.GetBytes(Str);
						Stream.Write(Bytes, Pos, BytesLen - 1);
						_strings.BytesWritten = BytesLen;
						return;
					}
				}
				else
				{
					// Write the string in a new Continue
					Chars = (ushort)Str.Length;
					Bytes = BitConverter.GetBytes(Chars);
					Stream.Write(Bytes, 0, Bytes.Length);
					Bytes = BitConverter.GetBytes((short)Flags);
					Stream.Write(Bytes, 0, 1); // Last byte out
					Bytes = enc.GetBytes(Str);
					Stream.Write(Bytes, 0, BytesLen - 3); // Exclude Chars size and flags
					_strings.BytesWritten += BytesLen;
					return;
				}
			}
			else
			{
				// Just write in the current SST
				Chars = (ushort)Str.Length;
				Bytes = BitConverter.GetBytes(Chars);
				Stream.Write(Bytes, 0, Bytes.Length);
				Bytes = BitConverter.GetBytes((short)Flags);
				Stream.Write(Bytes, 0, 1);
				Bytes = enc.GetBytes(Str);
				Stream.Write(Bytes, 0, BytesLen - 3);
				_strings.BytesWritten += BytesLen;
			}
		}

		public int Count
		{
			get { return _sstStringList.Count; }
		}

		public SstString this[int Index]
		{
			get { return (_sstStringList[Index] as SstString); }
			set { _sstStringList[Index] = value; }
		}

		public SstStrings Strings
		{
			get { return _strings; }
		}

		/// <summary>
		/// Case-sensitive ordering used by Sort, the same as Find uses.
		/// </summary>
		private class CompareStrings : IComparer
		{
			int IComparer.Compare(object Item1, object Item2)
			{
				return string.Compare((Item1 as SstString).Value,
					(Item2 as SstString).Value);
			}
		}
	}
}
