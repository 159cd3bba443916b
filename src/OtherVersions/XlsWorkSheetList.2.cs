using System;
using System.IO;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	List of worksheets in a workbook 
	/// </summary>
	public class XlsWorkSheetList : XlsList
	{
		public XlsWorkSheetList(XlsWorkbook Workbook ) : base( Workbook ){}
		
		// Destructors
		private void DestroyItem( object Sender, EventArgs e ) 
		{
            // When a worksheet is destroyed, it is taken out of the list. Only the first matching
            // instance is removed.
            if ( Sender is XlsWorkSheet )
				foreach ( XlsWorkSheet item in this )
				{
					if ( item == Sender )
					{
						Remove( item );
						break;
					}
                }
		}

		public int Add( XlsWorkSheet Item ) 
		{
			int Result = base.Add( Item );
			// Only sheets added through Add get the destroy handler; Insert does not set it.
			this[Result].Destroy = DestroyItem;
			return Result;
		}

		public new void Insert( int Index, XlsWorkSheet Item )
		{
			base.Insert( Index, Item );
		}

		/// <summary>
		///	Return the index for a worksheet with the provided name
		/// </summary>
		/// <param name="Name"></param>
		/// <returns></returns>
		public int IndexOfName( string Name )
		{
			int result = -1;
			for ( int i = 0; i < Count; i++ ) 
			{
				// The name match is case-sensitive. The result is -1 when no sheet has that name.
				if ( String.Compare( Name, this[i].Name ) == 0 )
				{
					result = i;
					break;
                }
			}
			return result;
		}

		/// <summary>
		///	Save the list 
		/// </summary>
		/// <param name="Stream"></param>
		public void Save( XlsStream Stream )
		{
			// Sheets are saved in list order.
			foreach ( XlsWorkSheet item in this )
			{
				item.Save( Stream );
			}
		}

		/// <summary>
		///	Give access to the workbooks 
		/// </summary>
		public new XlsWorkSheet this[int Index]
		{
			get 
			{ 
				return base[Index] as XlsWorkSheet; 
			}
			set 
			{ 
				base[Index] = value; 
			}
		}
	}
}
