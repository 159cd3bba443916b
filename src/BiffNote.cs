/*
 * Record built on BiffColRow, adding nothing to its base.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for NOTE.
	/// </summary>
	public class BiffNote: BiffColRow
	{
		public BiffNote(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
