/*
 * Holds the cells of one row, keeps the lowest and highest column seen, and finds a cell by column
 * with a binary search over a column-sorted list.
 */
using System;

namespace ZalleVia.Xls.File
{
	public class XlsRow: BiffCellList
	{
		#region Fields

		/// <summary>
		/// -1 means no cell has been recorded yet.
		/// </summary>
		private int _rowNumber = -1;
		private int _minCol = -1;
		private int _maxCol = -1;

		#endregion
	
		#region Constructors/Destructors

		public XlsRow( XlsWorkbook Workbook)
			: base( Workbook )
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// The first cell sets both bounds, because -1 is treated as unset.
		/// </summary>
		protected override void SetMinAndMaxCells( BiffCell Item )
		{
			if ( _minCol == -1 || Item.Col < _minCol )
				_minCol = Item.Col;
			if ( _maxCol == -1 || Item.Col > _maxCol )
				_maxCol = Item.Col;
		}

		protected override void SetColRowNumber( BiffCell Item )
		{
			// Takes the row of the most recent cell passed in, so all cells are expected to share
			// one row.
			_rowNumber = Item.Row;
		}

		/// <summary>
		/// Sorts first if needed, then searches by column. A match returns true with Index at that
		/// cell; otherwise Index is the insertion point. For example, with columns 2, 5 and 9, Col
		/// 6 gives false and Index 2, and Col 5 gives true and Index 1.
		/// </summary>
		public bool Find( int Col, ref int Index )
		{
			if ( !Sorted )
				Sort();
			bool result = false;
			int l, h;
			l = 0;
			h = Count - 1;
			int i = 0;
			while ( l <= h )
			{
				int m = ( l + h ) >> 1;
				if ( this[m].Col < Col )
					i = -1;
				else if ( this[m].Col > Col )
					i = 1;
				else
					i = 0;

				if ( i < 0 )
					l = m + 1;
				else
				{
					h = m - 1;
					if ( i == 0 )
					{
						result = true;
						// Setting l to m while h is m - 1 ends the loop at once, so Index is the
						// matched position.
						l = m;
					}
				}
			}
			Index = l;
			return result;
		}

		/// <summary>
		/// Sets Sorted so that later Find calls skip re-sorting until the base list clears the
		/// flag.
		/// </summary>
		public void Sort()
		{
			Sort( new CompareCellCols() );
			Sorted = true;
		}
		#endregion

		#region Classes

		class CompareCellCols: System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare( Object Item1, Object Item2 )
			{
				if ( ( Item1 as BiffCell ).Col < ( Item2 as BiffCell ).Col ) 
					return -1;
				else if ( ( Item1 as BiffCell ).Col > ( Item2 as BiffCell ).Col ) 
					return 1;
				else
					return 0;
			}
		}
		#endregion

		#region Properties

		public int RowNumber
		{
			get { return _rowNumber; }
		}

		public int MinCol
		{
			get { return _minCol; }
		}

		public int MaxCol
		{
			get { return _maxCol; }
		}

		#endregion

	}
}
