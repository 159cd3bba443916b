/*
 * Record class that only forwards section, ID, size and data to BiffRecord.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for WINDOW2.
	/// </summary>
	public class BiffWindow2 : BiffRecord
	{
		public BiffWindow2(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
