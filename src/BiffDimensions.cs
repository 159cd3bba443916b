/*
 * Used rows and columns of a worksheet: first row, last row + 1 (4 bytes each), first column,
 * last column + 1 and a reserved word (2 bytes each).
 */
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for DIMENSIONS.
	/// </summary>
	public class BiffDimensions : BiffRecord
	{
		public BiffDimensions(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}

		public int FirstRow
		{
			get { return XlsUtils.GetInteger(Data, 0); }
			set { XlsUtils.SetInteger(Data, 0, value); }
		}

		public int LastRow
		{
			get { return XlsUtils.GetInteger(Data, 4); }
			set { XlsUtils.SetInteger(Data, 4, value); }
		}

		public ushort FirstCol
		{
			get { return XlsUtils.GetUInt16(Data, 8); }
			set { XlsUtils.SetUInt16(Data, 8, value); }
		}

		public ushort LastCol
		{
			get { return XlsUtils.GetUInt16(Data, 10); }
			set { XlsUtils.SetUInt16(Data, 10, value); }
		}

		public ushort Reserved
		{
			get { return XlsUtils.GetUInt16(Data, 12); }
			set { XlsUtils.SetUInt16(Data, 12, value); }
		}
	}
}
