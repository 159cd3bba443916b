/*
 * Keeps a record's bytes through BiffRecord without adding fields or methods.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLAREA.
	/// </summary>
	public class ChartArea : BiffRecord
	{
		public ChartArea(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
