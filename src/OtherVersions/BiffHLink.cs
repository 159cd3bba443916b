/*
 * Record type that adds nothing to BiffRecord beyond its own class identity.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffHLink.
	/// </summary>
	public class BiffHLink: BiffRecord
	{
		public BiffHLink(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
