using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartAxcExt.
	/// </summary>
	public class ChartAxcExt : BiffRecord
	{
		/// <summary>
		/// Chart record kept as raw bytes with no decoded fields.
		/// </summary>
		public ChartAxcExt(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
