using System;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	A list of XF objects, only used by the BiffXFRecord 
	/// </summary>
	public class BiffXFList : BiffRecordList
	{
		/// <summary>
		///	Constructor for the list 
		/// </summary>
		/// <param name="Workbook"></param>
		public BiffXFList(XlsWorkbook Workbook) : base( Workbook )
		{
		}

		public int Add( BiffXF Item )
		{
			return base.Add( Item );
		}

		public new void Insert( int Index, BiffXF Item )
		{
			base.Insert( Index, Item );
		}

		public new BiffXF this[int Index]
		{
			get 
			{ 
				return base[Index] as BiffXF; 
			}
			set 
			{ 
				base[Index] = value;
			}
		}
		
	}
}
