/*
 * Keeps a chart object-link record as raw bytes and passes its fields straight to BiffRecord.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartObjectLink : BiffRecord
	{
		public ChartObjectLink(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
