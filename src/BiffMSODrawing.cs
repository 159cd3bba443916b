/*
 * Keeps a drawing record as raw bytes and passes the section, ID, size and data unchanged to
 * BiffRecord.
 */
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffMSODrawing : BiffRecord
	{
		public BiffMSODrawing(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ 
		}
	}
}
