using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartTick.
	/// </summary>
	public class ChartTick : BiffRecord
	{
		/// <summary>
		/// Chart record kept as raw bytes.
		/// </summary>
		public ChartTick(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
