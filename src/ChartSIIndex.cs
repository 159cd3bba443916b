/*
 * Keeps a chart series-index record as raw bytes, with no parsing of its own.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartSIIndex : BiffRecord
	{
		public ChartSIIndex(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
