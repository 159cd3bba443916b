/*
 * Exposes a row height, read-only, as the unsigned 16-bit value at byte offset 2 of the record
 * data.
 */
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for DEFROWHEIGHT.
	/// </summary>
	public class BiffDefRowHeight: BiffRecord
	{
		public BiffDefRowHeight(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}

		#region Public methods

		public ushort Height
		{
			get
			{
				return XlsUtils.GetUInt16(Data, 2);
			}
		}
		
		#endregion Public methods
	}
}
