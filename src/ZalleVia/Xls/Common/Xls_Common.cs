/*
 * Small layouts shared by the record structs: a 10-byte area reference and filler blocks of 6, 16
 * and 12 bytes that hold reserved space at fixed sizes.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using System.Runtime.CompilerServices;

namespace ZalleVia.Xls.Common
{
	#region Types

	#region PTG_AREA3D

	public struct PTG_AREA3D
	{
		public ushort Index;
		public ushort Row1;
		public ushort Row2;
		public ushort Col1;
		public ushort Col2;
	}

	#endregion

	#region RESERVED1

	public struct RESERVED1
	{
		public ushort Ushort1;
		public ushort Ushort2;
		public ushort Ushort3;
	}

	#endregion

	#region RESERVED2

	/// <summary>
	/// Two longs, 16 bytes; the chart structs that embed it use Pack = 2 so it does not force
	/// 8-byte alignment.
	/// </summary>
	public struct RESERVED2
	{
		public long Long1;
		public long Long2;
	}

	#endregion

	#region RESERVED3

	/// <summary>
	/// Four-byte packing gives 12 bytes, a long and an int; default packing would pad it to 16.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 4 )]
	public struct RESERVED3
	{
		public long Long1;
		public int Int1;
	}

	#endregion

	#endregion

}
