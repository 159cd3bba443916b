using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartAxisParent.
	/// </summary>
	public class ChartAxisParent : BiffRecord
	{
		/// <summary>
		/// Chart record kept as raw bytes.
		/// </summary>
		public ChartAxisParent(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
