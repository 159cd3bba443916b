/*
 * Typed record that adds nothing to BiffRecord; its constructor hands every argument to the base.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLFRAME.
	/// </summary>
	public class ChartAxisParent: BiffRecord
	{
		public ChartAxisParent(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
