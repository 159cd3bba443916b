/*
 * Keeps a chart line record as raw bytes and passes its fields straight to BiffRecord.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartLine : BiffRecord
	{
		public ChartLine(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
