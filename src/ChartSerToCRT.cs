/*
 * Typed record with no members of its own; the constructor forwards all four arguments to
 * BiffRecord.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLSERTOCRT.
	/// </summary>
	public class ChartSerToCRT : BiffRecord
	{
		public ChartSerToCRT(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
