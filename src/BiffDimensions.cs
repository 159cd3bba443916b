/*
 * Record type defined only by its class; data handling is entirely BiffRecord's.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for DIMENSIONS.
	/// </summary>
	public class BiffDimensions : BiffRecord
	{
		public BiffDimensions(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}
	}
}
