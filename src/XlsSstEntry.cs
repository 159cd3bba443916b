/*
 * One entry of the workbook's shared string table: the string itself, how many LABELSST cells
 * refer to it, its position in BiffSstList (Index) and the position it is written at (TableIndex).
 * Save writes the string into the SST or CONTINUE record that starts at the given stream offset;
 * an entry is never split across records, so it must end inside that record.
 */
using System;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	public class XlsSstEntry
	{
		#region Fields

		// Largest data part of a BIFF8 record.
		private const int MaxRecordData = 8224;

		private XlsString _value;
		private int _refCount = 0;
		private int _index = -1;
		private int _tableIndex = -1;
		private EventHandler _destroy;

		#endregion

		#region Constructors/Destructors

		public XlsSstEntry( XlsString Value )
		{
			if ( Value == null )
				throw new ArgumentNullException( "Value" );
			_value = Value;
		}

		#endregion

		#region Methods

		public void IncRef()
		{
			_refCount++;
		}

		/// <summary>
		/// Never goes below zero; BiffSstList.ClearEmptyEntries drops entries whose count is zero.
		/// </summary>
		public void DecRef()
		{
			if ( _refCount > 0 )
				_refCount--;
		}

		/// <summary>
		/// RecordPos is the stream offset of the header of the SST or CONTINUE record this entry is
		/// written in. The bytes already written after that header plus this entry must fit in the
		/// record's 8224 data bytes, otherwise the string would cross the record end.
		/// </summary>
		public void Save( XlsStream Stream, int RecordPos )
		{
			long used = Stream.Position - RecordPos - BIFF_HEADER.ByteLength;
			if ( used < 0 || used + TotalSize > MaxRecordData )
				throw new Exception( LngRes.GetResourceManager().GetString( "sStringTooLarge" ) );
			_value.Save( Stream );
		}

		#endregion

		#region Properties

		public XlsString Value
		{
			get { return _value; }
		}

		/// <summary>
		/// Number of bytes Save writes.
		/// </summary>
		public int TotalSize
		{
			get { return _value.TotalSize; }
		}

		public int RefCount
		{
			get { return _refCount; }
		}

		/// <summary>
		/// Position in BiffSstList, set by BiffSstList.Add; XlsSstIndex.Find reports it on a match.
		/// </summary>
		public int Index
		{
			get { return _index; }
			set { _index = value; }
		}

		/// <summary>
		/// Position in the written table, set by BiffSstList.Save just before writing.
		/// </summary>
		public int TableIndex
		{
			get { return _tableIndex; }
			set { _tableIndex = value; }
		}

		/// <summary>
		/// Handler the owning cell sets so it can drop its reference when the entry goes away.
		/// </summary>
		public EventHandler Destroy
		{
			get { return _destroy; }
			set { _destroy = value; }
		}

		#endregion
	}
}
