/*
 * Wraps one record; all storage and behavior come from the BiffRecord base.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for COUNTRY.
	/// </summary>
	public class BiffCountry: BiffRecord
	{
		public BiffCountry(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
