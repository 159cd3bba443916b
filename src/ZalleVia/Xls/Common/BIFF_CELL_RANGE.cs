/*
 * Declares an 8-byte range of first and last row and column, all as ushorts.
 */
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.Common
{
	#region Types

	public struct BIFF_CELL_RANGE
	{
		public ushort FirstRow;
		public ushort LastRow;
		public ushort FirstCol;
		public ushort LastCol;
	}

	#endregion
}
