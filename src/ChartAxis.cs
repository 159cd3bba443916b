/*
 * Holds a record's raw data unchanged, with no behavior beyond BiffRecord's.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLAXIS.
	/// </summary>
	public class ChartAxis : BiffRecord
	{
		public ChartAxis(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
