/*
 * Keeps a chart radar-area record as raw bytes, with no parsing of its own.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class ChartRadarArea : BiffRecord
	{
		public ChartRadarArea(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
