/*
 * ChartBar record kept as raw bytes; only the base constructor runs.
 */
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class ChartBar : BiffRecord
	{
		#region Constructors.Public

		public ChartBar(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{ }

		#endregion
	}
}
