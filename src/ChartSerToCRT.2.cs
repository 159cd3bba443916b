using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartSerToCRT.
	/// </summary>
	public class ChartSerToCRT : BiffRecord
	{
		/// <summary>
		/// Chart record kept as raw bytes.
		/// </summary>
		public ChartSerToCRT(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
