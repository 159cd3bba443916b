using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartSurface.
	/// </summary>
	public class ChartSurface : BiffRecord
	{
		/// <summary>
		/// Chart record kept as raw bytes.
		/// </summary>
		public ChartSurface(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
