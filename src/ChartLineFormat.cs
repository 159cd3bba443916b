/*
 * Keeps a chart line-format record as raw bytes, with no parsing of its own.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartLineFormat : BiffRecord
	{
		public ChartLineFormat(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
