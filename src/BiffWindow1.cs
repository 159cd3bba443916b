/*
 * Plain BiffRecord subtype; XlsGlobals keeps a reference to one loaded instance.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for WINDOW1.
	/// </summary>
	public class BiffWindow1: BiffRecord
	{
		public BiffWindow1(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
