/*
 * Keeps a chart axes record as raw bytes and passes its fields straight to BiffRecord.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartAxesUsed : BiffRecord
	{
		public ChartAxesUsed(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
