/*
 * Keeps a zoom-scale record as raw bytes, with no parsing of its own.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffSCL : BiffRecord
	{
		public BiffSCL(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
