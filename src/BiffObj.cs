using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffObj.
	/// </summary>
	public class BiffObj : BiffRecord
	{
		/// <summary>
		/// Object record kept as raw bytes.
		/// </summary>
		public BiffObj(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
