using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	BiffXFRecord represents the record of type XF that contains style information about cells, columns, rows, etc...
	/// </summary>
	public class BiffXF : BiffRecord
	{ 
		public BiffXF( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}

		public ushort FormatIndex
		{
			get { return XlsUtils.GetUInt16(Data, 2); }
		}
	}
}
