using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartFrame.
	/// </summary>
	public class ChartFrame : BiffRecord
	{
		/// <summary>
		/// Chart record kept as raw bytes with no decoded fields.
		/// </summary>
		public ChartFrame(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
