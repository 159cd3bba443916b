/*
 * BiffContinue record kept as raw bytes; all handling comes from the BiffRecord base.
 */
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffContinue : BiffRecord
	{
		#region Constructors.Public

		public BiffContinue(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{ }

		#endregion
	}
}
