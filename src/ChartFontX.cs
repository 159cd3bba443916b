/*
 * Typed wrapper over BiffRecord with no fields or methods of its own.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLFONTX.
	/// </summary>
	public class ChartFontX: BiffRecord
	{
		public ChartFontX(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
