/*
 * Reads Width from the first two bytes of a default column width record's data. Width has no
 * setter.
 */
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffDefColWidth : BiffRecord
	{
		public BiffDefColWidth(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }

		public ushort Width
		{
			get { return XlsUtils.GetUInt16(Data, 0); }
		}
	}
}
