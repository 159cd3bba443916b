/*
 * Keeps a chart data-format record as raw bytes, with no parsing of its own.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartDataFormat : BiffRecord
	{
		public ChartDataFormat(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
