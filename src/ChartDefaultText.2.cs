using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ChartDefaultText.
	/// </summary>
	public class ChartDefaultText : BiffRecord
	{
		public ChartDefaultText(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
