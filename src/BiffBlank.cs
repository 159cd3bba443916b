/*
 * Holds a single blank cell record; BiffMulBlank builds these from multiple-blank records.
 */
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffBlank : BiffCell
	{
		public BiffBlank(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
