/*
 * BiffColInfo record kept as raw bytes; the worksheet's Load collects these into its column info
 * list.
 */
using System.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffColInfo : BiffRecord
	{
		#region Constructors.Public

		public BiffColInfo(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{ }

		#endregion
	}
}
