/*
 * Distinct record type whose content is held and handled by BiffRecord alone.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLAREAFORMAT.
	/// </summary>
	public class ChartAreaFormat : BiffRecord
	{
		public ChartAreaFormat(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
