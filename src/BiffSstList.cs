/*
 * Holds the workbook's shared string table and writes it as one 0xFC record followed by as many
 * 0x3C records as are needed to keep each record below 8224 bytes. Entries are split into runs by
 * CalcNextContinue, and TotalSize uses the same splitting to predict the written size. Add keeps
 * the optional SstIndex in step with the list, and AddString relies on that index to reuse
 * existing strings.
 */
using System;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	public class BiffSstList : XlsList
	{
		#region Fields

		private XlsSstIndex _sstIndex = null;

		#endregion

		#region Constructors/Destructors

		public BiffSstList( XlsWorkbook Workbook ) : base( Workbook )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Starting at entry First, adds whole entry sizes to RecordSize while the total stays
		/// under 8224, and leaves Last one past the final entry that fits. For example, with
		/// RecordSize 8 and entries of 5000 and 4000 bytes, the first fits (5008) and the second
		/// does not (9008), so Last = First + 1. If the first entry alone cannot fit, the method
		/// throws. When First is already Count, it returns with Last = First and RecordSize
		/// unchanged.
		/// </summary>
		private void CalcNextContinue( int First, ref int Last, ref ushort RecordSize )
		{
			int len;

			Last = First;
			if ( Last < Count )
			{
				len = this[Last].TotalSize;
			}
			else
			{
				len = 0;
			}
			
			while ( Last < Count && RecordSize + len < 8224 )
			{
				RecordSize += (ushort ) len;
				Last++;
				if ( Last < Count )
				{
					len = this[Last].TotalSize;
				}
			}

			// No progress while entries remain means the single entry at First is too large for
			// any record.
			if ( First == Last && Last < Count )
			{
				throw new Exception( LngRes.GetResourceManager().GetString( "sStringTooLarge" ) );
			}
		}
		
		/// <summary>
		/// Stores the list position in the entry and, if an index is attached, registers the entry
		/// in it so that AddString can find it later.
		/// </summary>
		public int Add( XlsSstEntry Item )
		{
			int result;
			result = base.Add( Item );
			Item.Index = result;
			if ( _sstIndex != null )
			{
				_sstIndex.Add( Item );
			}
			return result;
		}

		public void Insert( int Index, XlsSstEntry Item )
		{
			base.Insert( Index, Item );
		}

		/// <summary>
		/// Data offset 8 skips the two 4-byte counts at the start of the record. The record and
		/// position are passed by reference, so the XlsString reader can move both as it reads
		/// SST.Count strings.
		/// </summary>
		public void Load( BiffSST SST )
		{
			XlsString str;
			BiffRecord ir;
			int pos;
			uint i;

			pos = 8;
			ir = SST;
			for ( i = 0; i < SST.Count; i++ )
			{
				str = new XlsString( true, ref ir, ref pos );
				Add( new XlsSstEntry( str ) );
			}
		}

		/// <summary>
		/// Every entry's TableIndex is first set to its list position, and the total reference
		/// count is written beside the unique count. Each entry is saved with the stream offset of
		/// the record header it falls under, and a new 0x3C header is written before each further
		/// run that CalcNextContinue produces.
		/// </summary>
		public void Save( XlsStream Stream )
		{
			byte[] buff = null;
			int continueOffset;
			BIFF_HEADER head;
			int i;
			int totalStrRefCount;
			int nextEntryPos;
			int continuePos;

			continueOffset = ( int ) Stream.Position;
			head.ID = (ushort)XlsBIFF.BIFF_SST;
			totalStrRefCount = 0;
			for ( i = 0; i < Count; i++ )
			{
				this[i].TableIndex = i;
				totalStrRefCount += this[i].RefCount;
			}
			nextEntryPos = 0;
			continuePos = 0;
			// The first record's length starts at 8 for the two counts written after its header;
			// later records start at 0.
			head.Length = sizeof( uint ) * 2;
			CalcNextContinue( nextEntryPos, ref continuePos, ref head.Length );
			buff = BIFF_HEADER.GetBytes( head );
			Stream.Write( buff, buff.Length );
			buff = BitConverter.GetBytes( totalStrRefCount );
			Stream.Write( buff, buff.Length );
			buff = BitConverter.GetBytes( Count );
			Stream.Write( buff, buff.Length );
			while ( nextEntryPos < Count )
			{
				for ( i = nextEntryPos; i < continuePos; i++ )
				{
					this[i].Save( Stream, continueOffset );
				}
				nextEntryPos = continuePos;
				if ( nextEntryPos < Count )
				{
					continueOffset = ( int ) Stream.Position;
					head.ID = XlsBiffSSTItems.bsiContinue;
					head.Length = 0;
					CalcNextContinue( nextEntryPos, ref continuePos, ref head.Length );
					buff = BIFF_HEADER.GetBytes( head );
					Stream.Write( buff, buff.Length );
				}
			}
		}
		
		/// <summary>
		/// SstIndex must be assigned before this is called, because it is used without a null
		/// check. An existing equal string keeps the index that Find reports; otherwise a new entry
		/// is appended and its position is returned.
		/// </summary>
		public int AddString( string Str )
		{
			XlsString str = new XlsString( true, Str );
			int result;

			result = 0;
			if ( _sstIndex.Find( str, ref result ) )
			{
				str = null;
			}
			else
			{
				XlsSstEntry item = new XlsSstEntry( str );
	
				result = Add( item );
			}
			return result;
		}


		public void ClearEmptyEntries()
		{
			int i;

			// Goes backward so that deleting an entry does not shift entries that have not been
			// checked yet. Save renumbers TableIndex afterwards; Index and the lookup index are
			// renewed here, so AddString keeps finding the entries that remain.
			for ( i = Count - 1; i >= 0; i-- )
			{
				if ( this[i].RefCount <= 0 )
					Delete( i );
			}
			for ( i = 0; i < Count; i++ )
				this[i].Index = i;
			if ( _sstIndex != null )
				_sstIndex.Recreate();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Starts at 8 for the two counts, walks the same runs as Save (each measured from zero),
		/// adds a header size for every 0x3C record, and adds one more header for the 0xFC record.
		/// </summary>
		public int TotalSize
		{
			get
			{
				int tot;
				ushort len;
				int firstPos;
				int lastPos;
				unsafe
				{
					tot = 8;
					len = 0;
					firstPos = 0;
					lastPos = 0;
					while ( firstPos < Count )
					{
						CalcNextContinue( firstPos, ref lastPos, ref len );
						firstPos = lastPos;
						tot += len;
						if ( lastPos < Count )
						{
							tot += sizeof( BIFF_HEADER );
						}
						len = 0;
					}
					tot += sizeof( BIFF_HEADER );
				}
				return tot;
			}
		}

		public XlsSstEntry this[int Index]
		{
			get { return base[Index] as XlsSstEntry; }
			set { base[Index] = value; }
		}

		public XlsSstIndex SstIndex
		{
			get { return _sstIndex; }
			set { _sstIndex = value; }
		}

		#endregion
	}
}
