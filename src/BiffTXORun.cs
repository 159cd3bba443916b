using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffTXORun.
	/// </summary>
	public class BiffTXORun : BiffRecord
	{
		public BiffTXORun(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
