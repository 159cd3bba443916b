/*
 * Keeps the workbook's shared string entries in list order, optionally mirrored in an XlsSstIndex
 * for duplicate lookup. Save splits the entries into a first record plus continuation records, and
 * CalcNextContinue decides how many whole entries fit in each. TotalSize repeats that split to
 * predict the byte count. Add gives each entry its list position as Index.
 */
using System;
using System.Text;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
	public class BiffSstList : XlsList
	{
		private XlsSstIndex _sstIndex = null;

		public BiffSstList(XlsWorkbook Workbook)
			: base(Workbook)
		{
		}

		/// <summary>
		/// Starting at First, adds whole entries to RecordSize while the sum stays below 0x2020,
		/// and leaves Last one past the final entry taken. Example: with RecordSize 8 and entries
		/// of 4000, 4000 and 500 bytes, the first two fit (8008) and Last becomes 2. An entry too
		/// big to fit even as the first in a record throws.
		/// </summary>
		private void CalcNextContinue(int First, ref Int32 Last, ref UInt16 RecordSize)
		{
			Int32 CurSize = 0;
			Last = First;
			if (Last < Count)
                CurSize = this[Last].TotalSize;
            else
                CurSize = 0;

			while ((Last < Count) && ((RecordSize + CurSize) < 0x2020))
			{
				RecordSize += (ushort)CurSize;
				Last++;
				if (Last < Count)
					CurSize = this[Last].TotalSize;
			}
			if ((First == Last) && (Last < Count))
                throw new Exception(LngRes.GetResourceManager().GetString("sStringTooLarge"));
		}

		public int Add(XlsSstEntry Item)
		{
			int Result = base.Add(Item);
			Item.Index = Result;
			if (_sstIndex != null)
				_sstIndex.Add(Item);
			return Result;
		}

		/// <summary>
		/// Leaves Item.Index and the lookup index unchanged; only Add assigns them.
		/// </summary>
		public void Insert(int Index, XlsSstEntry Item)
		{
			base.Insert(Index, Item);
		}

		public void Load(BiffSST SST)
		{
			// The first 8 bytes hold the two Int32 counts that Save writes, so strings start after
			// them. Offset and the record are passed by ref so each string resumes where the
			// previous one stopped.
			Int32 Offset = 8;
			BiffRecord tmp = SST as BiffRecord;
            for (int i = 0; i < (long)SST.Count; i++)
			{
				XlsString Str = new XlsString(true, ref tmp, ref Offset);
				Add(new XlsSstEntry(Str));
			}
		}

		public void Save(XlsStream Stream)
		{
			Byte[] data = null;
			Int32 SSTPos = (int)Stream.Position;
			BIFF_HEADER rh;
			rh.ID = 0xFC;
			// NSPos becomes the sum of all RefCount values and is written before Count. rh.Length
			// starts at 8 to cover those two Int32s; with no entries the record holds only them.
			Int32 NSPos = 0, Index = 0;
			for (Index = 0; Index < Count; Index++)
			{
                this[Index].TableIndex = Index;
				NSPos += this[Index].RefCount;
			}
			Index = 0; Int32 ContinueIndex = 0;
            //Write out the SST record.
            rh.Length = 8;
           
			CalcNextContinue(Index, ref ContinueIndex, ref rh.Length);
			data = BIFF_HEADER.GetBytes(rh);
			Stream.Write(data, data.Length);
			data = BitConverter.GetBytes(NSPos);
			Stream.Write(data, data.Length);
			data = BitConverter.GetBytes(Count);
			Stream.Write(data, data.Length);
			while (Index < Count)
			{
				for (int i = Index; i < ContinueIndex; ++i)
				{
					// Each entry is given the stream position where its current record began.
					this[i].Save(Stream, SSTPos);
				}
				Index = ContinueIndex;
				if (Index < Count)
				{
					//write out continue data
					SSTPos = (int)Stream.Position;
					rh.ID = 0x3C;
					rh.Length = 0;
					CalcNextContinue(Index, ref ContinueIndex, ref rh.Length);
					data = BIFF_HEADER.GetBytes(rh);
					Stream.Write(data, data.Length);
				}
			}
		}

		/// <summary>
		/// SstIndex must be set before this is called. A string already in the index returns the
		/// existing entry's position and adds nothing; otherwise a new entry is appended and its
		/// position returned.
		/// </summary>
		public int AddString(String Str)
		{
			int result = 0;
			XlsString newString = new XlsString(true, Str);
			if (_sstIndex.Find(newString, ref result))
				newString = null;
			else
            {
                XlsSstEntry newEntry = new XlsSstEntry(newString);
                result = Add(newEntry);
            }
			return result;
		}

		public void ClearEmptyEntries()
		{
			// Iterates backwards so that deleting an entry does not shift the entries still to be
			// checked. Index and the lookup index are then renewed for the entries that remain.
			for (int i = Count - 1; i >= 0; i--)
			{
				if (this[i].RefCount <= 0)
					Delete(i);
			}
			for (int i = 0; i < Count; i++)
				this[i].Index = i;
			if (_sstIndex != null)
				_sstIndex.Recreate();
		}

		public unsafe int TotalSize
		{
			get
			{
				// The total is the 8 count bytes, plus each chunk's payload as split by
				// CalcNextContinue starting from zero, plus one header per chunk after the first
				// and one more at the end.
				int Result = 8;
				UInt16 r = 0; int ContIndex = 0; int i = 0;
				while (ContIndex < Count)
				{
					CalcNextContinue(ContIndex, ref i, ref r);
					ContIndex = i;
					Result += r;
					if (i < Count)
						Result += (int)sizeof(BIFF_HEADER);
					r = 0;
				}
				Result += (int)sizeof(BIFF_HEADER);
				return Result;
			}
		}

		public new XlsSstEntry this[int Index]
		{
			get
			{
				return base[Index] as XlsSstEntry;
			}
			set
			{
				base[Index] = value;
			}
		}

		public XlsSstIndex SstIndex
		{
			get
			{
				return _sstIndex;
			}
			set
			{
				_sstIndex = value;
			}
		}
	}
}
