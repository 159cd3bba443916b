/*
 * Fixed binary layouts for cell, window, style and format records. The explicit packing sets each
 * field offset: one-byte packing removes all padding, and two-byte packing keeps 4- and 8-byte
 * fields at even offsets instead of their natural alignment.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.Common
{
	#region Types

	#region BIFF_AGGREGATE

	/// <summary>
	/// One-byte packing gives 35 bytes: three ushorts, then Value at offset 6, followed by the
	/// option and formula fields with no gaps.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct BIFF_AGGREGATE
	{
		public ushort Row;
		public ushort Col;
		public ushort XF;
		public double Value;
		public ushort Options;
		public int Reserved;
		public ushort ParseLen;
		public Byte TokenID;
		public ushort StartRow;
		public ushort FinishRow;
		public Byte StartCol;
		public Byte StartColFlag;
		public Byte FinishCol;
		public Byte FinishColFlag;
		public Byte PtgFuncVarV;
		public Byte Arguments;
		public ushort InternalFunction;
	}

	#endregion

	#region BIFF_BLANK

	public struct BIFF_BLANK
	{
		public ushort Row;
		public ushort Col;
		public ushort XF;
	}

	#endregion

	#region BIFF_BOOLERR

	/// <summary>
	/// One-byte packing gives 8 bytes: three ushorts, then two single bytes.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct BIFF_BOOLERR
	{
		public ushort Row;
		public ushort Col;
		public ushort XFIndex;
		public byte BoolErr;
		public byte Error;
	}

	#endregion

	#region BIFF_LABELSST

	/// <summary>
	/// Two-byte packing gives 10 bytes, with SSTIndex at offset 6; default packing would move it to
	/// offset 8.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct BIFF_LABELSST
	{
		public ushort Row;
		public ushort Col;
		public ushort XFIndex;
		public int SSTIndex;
	}

	#endregion

	#region BIFF_NOTE

	public struct BIFF_NOTE
	{
		public ushort Row;
		public ushort Col;
		public ushort Options;
		public ushort ObjID;
	}
    #endregion
	#region BIFF_NUMBER

	/// <summary>
	/// Two-byte packing places Value at offset 6, the same offset BiffNumber reads and writes, for
	/// 14 bytes in all.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct BIFF_NUMBER
	{
		public ushort Row;
		public ushort Col;
		public ushort XFIndex;
		public double Value;
	}

	#endregion

	#region BIFF_SCL

	/// <summary>
	/// Two ushorts, 4 bytes.
	/// </summary>
	public struct BIFF_SCL
	{
		public ushort Numerator;
		public ushort Denominator;
	}

	#endregion

	#region BIFF_STYLE

	/// <summary>
	/// One-byte packing gives 4 bytes: a ushort index, then two single bytes.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct BIFF_STYLE
	{
		public ushort Index;
		public byte BuiltIn;
		public byte Level;
	}

	#endregion

	#region BIFF_WINDOW1

	/// <summary>
	/// Nine ushorts, 18 bytes.
	/// </summary>
	public struct BIFF_WINDOW1
	{
		public ushort Left;
		public ushort Top;
		public ushort Width;
		public ushort Height;
		public ushort Options;
		public ushort ActiveSheet;
		public ushort FirstVisible;
		public ushort SelectCount;
		public ushort TabWidth;
	}

	#endregion

	#region BIFF_WINDOW2

	/// <summary>
	/// Two-byte packing gives 18 bytes, with GridLineColor at offset 6 rather than 8.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct BIFF_WINDOW2
	{
		public ushort Options;
		public ushort TopRow;
		public ushort LeftCol;
		public int GridLineColor;
		public ushort ZoomInPreview;
		public ushort ZoomInNormal;
		public int Reserved;
	}

	#endregion

	#region BIFF_XF

	/// <summary>
	/// Two-byte packing gives 20 bytes: Data6 sits at offset 14 instead of being aligned to 16.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2)]
	public struct BIFF_XF
	{
		public ushort FontIndex;
		public ushort FormatIndex;
		public ushort Data1;
		public ushort Data2;
		public ushort Data3;
		public ushort Data4;
		public ushort Data5;
		public int Data6;
		public ushort Data7;
	}

	#endregion

	#endregion
}
