/*
 * Record subclass that passes its constructor arguments straight through and adds no behavior.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLCATSERRANGE.
	/// </summary>
	public class ChartCatSerRange: BiffRecord
	{
		public ChartCatSerRange(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
