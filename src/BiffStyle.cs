using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffStyle.
	/// </summary>
	public class BiffStyle : BiffRecord
	{
		/// <summary>
		/// Style record kept as raw bytes with no decoded fields.
		/// </summary>
		public BiffStyle(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
