using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Dimensions record kept as raw bytes.
	/// </summary>
	public class BiffDimensions : BiffRecord
	{
		public BiffDimensions(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}
	}
}
