/*
 * Shared formula record (SHRFMLA). Its Key packs the first row and first column of the cell range
 * that shares the formula, which is the cell a PtgExp token in a FORMULA record points at.
 */
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffShrFmla : BiffRecord
	{
		public BiffShrFmla(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }

		/// <summary>
		/// First row in the high word, first column in the low word.
		/// </summary>
		public uint Key
		{
			get { return ((uint)XlsUtils.GetUInt16(Data, 0) << 16) | Data[4]; }
		}
	}
}
