/*
 * Declares a one-byte-packed 16-byte layout for the selection record and a record class that keeps
 * its raw bytes through BiffRecord.
 */
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.IO;
using System.IO;

namespace ZalleVia.Xls.Common
{
	#region Types

	#region BIFF_SELECTION

	/// <summary>
	/// One-byte packing keeps Pane at one byte and ActiveRow at offset 1; the seven ushorts and the
	/// final byte bring the total to 16 bytes.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct BIFF_SELECTION
	{
		public byte Pane;
		public ushort ActiveRow;
		public ushort ActiveCol;
		public ushort ActiveRef;
		public ushort Refs;
		public ushort Row1;
		public ushort Row2;
		public ushort Col1;
		public byte Col2;
	}

	#endregion

	#endregion
}

namespace ZalleVia.Xls.File
{
	#region Classes

	public class BiffSelection: BiffRecord
	{
		public BiffSelection( XlsSection Section, ushort ID,
			ushort DataSize, byte[] Data )
			: base( Section, ID, DataSize, Data )
		{
		}
	}

	#endregion
}
