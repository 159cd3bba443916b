/*
 * Keeps a chart record as raw bytes and passes every constructor argument unchanged to BiffRecord.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartDefaultText : BiffRecord
	{
		public ChartDefaultText(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
