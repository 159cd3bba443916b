/*
 * ChartText record kept as raw bytes; its constructor only passes them to BiffRecord.
 */
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class ChartText : BiffRecord
	{
		#region Constructors.Public

		public ChartText(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{ }

		#endregion
	}
}
