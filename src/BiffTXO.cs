/*
 * Keeps a text-object record as raw bytes and passes its fields straight to BiffRecord.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffTXO : BiffRecord
	{
		public BiffTXO(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
	}
}
