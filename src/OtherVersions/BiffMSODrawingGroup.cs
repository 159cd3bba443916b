/*
 * Keeps the record's data size as an int, since the base only receives it cast to ushort.
 */
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for MSODRAWINGGROUP.
	/// </summary>
	public class BiffMSODrawingGroup: BiffRecord
	{
		int _dataSize;

		public BiffMSODrawingGroup(XlsSection Section, ushort ID, int DataSize, byte[] Data):
			base(Section, ID, (ushort)DataSize, Data)
		{
			_dataSize = DataSize;
		}

		/// <summary>
		/// For example, 70000 reaches the base as 4464 but is returned here in full.
		/// </summary>
		public override int DataSize
		{
			get { return _dataSize;}
		}
	}
}
