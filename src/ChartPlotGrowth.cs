using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartPlotGrowth.
	/// </summary>
	public class ChartPlotGrowth : BiffRecord
	{
		/// <summary>
		/// Chart record kept as raw bytes; no fields are decoded here.
		/// </summary>
		public ChartPlotGrowth(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
