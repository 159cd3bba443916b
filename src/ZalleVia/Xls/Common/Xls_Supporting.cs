/*
 * Fixed binary layouts for workbook and sheet setup records. Each packing attribute sets the field
 * offsets, and BIFF_FONT's size is the offset at which BiffFont reads the name.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.Common
{
	#region Types

	#region BIFF_BOF

	/// <summary>
	/// Two-byte packing gives 16 bytes: four ushorts, then two ints.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2)]
	public struct BIFF_BOF
	{
		public ushort Version;
		public ushort DataType;
		public ushort BuildID;
		public ushort BuildYear;
		public int HistoryFlags;
		public int LowVersion;
	}

	#endregion

	#region BIFF_BOUNDSHEET

	/// <summary>
	/// One-byte packing gives 8 bytes: a 4-byte position, then four single bytes.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct BIFF_BOUNDSHEET
	{
		public int BOFPos;
		public byte Visibility;
		public byte SheetType;
		public byte NameLen;
		public byte NameOpt;
	}

	#endregion

	#region BIFF_COUNTRY

	public struct BIFF_COUNTRY
	{
		public ushort CountryDef;
		public ushort CountryWinIni;
	}

	#endregion

	#region BIFF_DEFAULTROWHEIGHT

	public struct BIFF_DEFAULTROWHEIGHT
	{
		public ushort Options;
		public ushort Height;
	}

	#endregion

	#region BIFF_DEFCOLWIDTH

	public struct BIFF_DEFCOLWIDTH
	{
		public ushort Width;
	}

	#endregion

	#region BIFF_DIMENSIONS

	/// <summary>
	/// Two-byte packing gives 14 bytes; default packing would pad the end to 16.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2)]
	public struct BIFF_DIMENSIONS
	{
		public int FirstRow;
		public int LastRow;
		public ushort FirstCol;
		public ushort LastCol;
		public ushort Reserved;
	}

	#endregion

	#region BIFF_FONT

	/// <summary>
	/// One-byte packing makes this exactly 16 bytes, the offset BiffFont uses for the first name
	/// character.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct BIFF_FONT
	{
		public ushort Height;
		public ushort Option;
		public ushort PaletteIndex;
		public ushort Boldness;
		public ushort Script;
		public byte Underline;
		public byte Family;
		public byte Charset;
		public byte NotUsed;
		public byte NameLen;
		public byte NameOpt;
	}

	#endregion

	#region BIFF_SETUP

	/// <summary>
	/// Two-byte packing gives 34 bytes: eight ushorts, then two doubles from offset 16, then the
	/// copy count at offset 32.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct BIFF_SETUP
	{
		public ushort PaperSize;
		public ushort ScalingFactor;
		public ushort StartingPageNumber;
		public ushort FitToWidth;
		public ushort FitToHeight;
		public ushort OptionFlags;
		public ushort PrintResolution;
		public ushort VerticalPrintResolution;
		public double HeaderMargin;
		public double FooterMargin;
		public ushort NumberOfCopies;
	}

	#endregion

	#region BIFF_SUPBOOK_INTERNAL

	public struct BIFF_SUPBOOK_INTERNAL
	{
		public ushort SheetCount;
		public ushort Relict;
	}

	#endregion

	#region BIFF_TXO

	/// <summary>
	/// Two-byte packing gives 18 bytes, with the 6-byte RESERVED1 at offset 4.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct BIFF_TXO
	{
		public ushort Options;
		public ushort Orientation;
		public RESERVED1 Reserved1;
		public ushort TextLength;
		public ushort FormatLength;
		public uint Reserved2;
	}

	#endregion

	#region BIFF_TXORUN

	/// <summary>
	/// Two-byte packing gives 16 bytes, two runs of ushort, ushort and uint.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct BIFF_TXORUN
	{
		public ushort CharIndex1;
		public ushort FontIndex1;
		public uint Reserved1;
		public ushort CharIndex2;
		public ushort FontIndex2;
		public uint Reserved2;
	}

	#endregion

	#endregion
}
