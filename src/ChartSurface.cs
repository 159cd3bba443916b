/*
 * A record type with no members of its own, built entirely by the BiffRecord constructor.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTML3DDATAFRAME.
	/// </summary>
	public class ChartSurface : BiffRecord
	{
		public ChartSurface(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
