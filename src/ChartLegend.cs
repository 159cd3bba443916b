/*
 * ChartLegend record kept as raw bytes, with no parsing beyond the BiffRecord base.
 */
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class ChartLegend : BiffRecord
	{
		#region Constructors.Public

		public ChartLegend(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{ }

		#endregion
	}
}
