using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartText.
	/// </summary>
	public class ChartText : BiffRecord
	{
		public ChartText(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
