/*
 * Reads and writes the reference count held in the first two bytes of an external-sheet record;
 * the setter changes Data in place.
 */
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffExternSheet : BiffRecord
	{
		public BiffExternSheet(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
		public ushort RefCount
		{
			get { return XlsUtils.GetUInt16(this.Data, 0); }
			set { XlsUtils.SetUInt16(this.Data, 0, value); }
		}
	}
}
