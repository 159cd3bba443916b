/*
 * Shared string table record that, when constructed, reads its string count from the 32-bit value
 * at byte offset 4 of its data.
 */
using System.IO;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffSST : BiffRecord
	{
		#region Variables.Private

		private uint _count;

		#endregion

		#region Constructors.Public

		public BiffSST(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{
			_count = (uint)XlsUtils.GetInteger(Data, 4);
		}

		#endregion

		#region Properties.Public

		public uint Count
		{
			get { return _count; }
		}

		#endregion
	}
}
