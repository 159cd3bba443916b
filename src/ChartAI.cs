using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartAI.
	/// </summary>
	public class ChartAI : BiffRecord
	{
		public ChartAI(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
