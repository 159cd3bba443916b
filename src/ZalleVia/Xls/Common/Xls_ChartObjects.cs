/*
 * Fixed binary layouts for chart records and a picture header, plus thin record classes for a few
 * chart record types. Each struct lists fields in file order, and the explicit packing decides
 * where each field starts, so these structs must not be reordered or padded differently. The
 * record classes add no parsing of their own: they hand the section, record ID, size and raw bytes
 * straight to BiffRecord and keep the bytes there.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.IO;
using System.IO;

namespace ZalleVia.Xls.Common
{
	#region Types

	#region BIFF_BITMAP

	/// <summary>
	/// Two-byte packing keeps the uint NextPartSize at offset 4 and gives a 20-byte layout with no
	/// gaps.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct BIFF_BITMAP
	{
		public ushort Unknown1;
		public ushort Unknown2;
		public uint NextPartSize;
		public ushort Unknown3;
		public ushort Unknown4;
		public ushort Width;
		public ushort Height;
		public ushort PlaneCount;
		public ushort ColorDepth;
	} 

	#endregion

	#region CHART_3D

	/// <summary>
	/// No packing attribute, but all seven fields are ushort, so the layout is 14 bytes with no
	/// padding.
	/// </summary>
	public struct CHART_3D
	{
		public ushort Rotation;
		public ushort Elevation;
		public ushort Distance;
		public ushort PlotHeight;
		public ushort Depth;
		public ushort Space;
		public ushort OptionFlags;
	}

	#endregion

	#region CHART_AI

	/// <summary>
	/// One-byte packing gives an 8-byte layout: two single bytes, then three ushorts starting at
	/// offset 2.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct CHART_AI
	{
		public byte LinkType;
		public byte ReferenceType;
		public ushort Flags;
		public ushort FormatIndex;
		public ushort FormulaSize;
	}

	#endregion

	#region CHART_AREA

	public struct CHART_AREA
	{
		public ushort FormatFlags;
	}

	#endregion

	#region CHART_AREAFORMAT

	/// <summary>
	/// Two-byte packing gives 16 bytes: two 4-byte colours followed by four ushorts.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct CHART_AREAFORMAT
	{
		public uint ForegroundColor;
		public uint BackgroundColor;
		public ushort Pattern;
		public ushort FormatFlags;
		public ushort ForegroundColorIndex;
		public ushort BackgroundColorIndex;
	}

	#endregion

	#region CHART_AXCEXT

	/// <summary>
	/// Nine ushorts, 18 bytes; every field is two bytes wide, so default packing adds nothing.
	/// </summary>
	public struct CHART_AXCEXT
	{
		public ushort MinCategory;
		public ushort MaxCategory;
		public ushort MajorValue;
		public ushort MajorUnits;
		public ushort MinorValue;
		public ushort MinorUnits;
		public ushort BaseUnit;
		public ushort CrossingPoint;
		public ushort OptionFlags;
	}

	#endregion

	#region CHART_AXESUSED

	public struct CHART_AXESUSED
	{
		public ushort AxesCount;
	}

	#endregion

	#region CHART_AXIS

	/// <summary>
	/// Without Pack = 2 the 16-byte RESERVED2 holds longs and would be aligned to offset 8; with
	/// it, Reserved starts at offset 2 and the layout is 18 bytes.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct CHART_AXIS
	{
		public ushort AxisType;
		public RESERVED2 Reserved;
	}

	#endregion

	#region CHART_AXISLINEFORMAT

	public struct CHART_AXISLINEFORMAT
	{
		public ushort LineID;
	}

	#endregion

	#region CHART_AXISPARENT

	/// <summary>
	/// Two-byte packing places Top at offset 2 instead of 4, giving an 18-byte layout.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct CHART_AXISPARENT
	{
		public ushort AxisIndex;
		public uint Top;
		public uint Left;
		public uint Width;
		public uint Height;
	}

	#endregion

	#region CHART_BAR

	public struct CHART_BAR
	{
		public ushort SpaceBars;
		public ushort SpaceCategories; 
		public ushort FormatFlags;
	}

	#endregion

	#region CHART_CATSERRANGE

	public struct CHART_CATSERRANGE
	{
		public ushort CrossingPoint;
		public ushort FrequencyLabels;
		public ushort FrequencyMarks;
		public ushort FormatFlags;
	}

	#endregion

	#region CHART_CHART

	/// <summary>
	/// Four uints, 16 bytes, no padding under default packing.
	/// </summary>
	public struct CHART_CHART
	{
		public uint Top;
		public uint Left;
		public uint Width;
		public uint Height;
	}

	#endregion

	#region CHART_CHARTFORMAT

	/// <summary>
	/// The 16-byte RESERVED2 comes first, so FormatFlags sits at offset 16 and DrawingOrder at 18,
	/// for 20 bytes in all.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct CHART_CHARTFORMAT
	{
		public RESERVED2 Reserved;
		public ushort FormatFlags;
		public ushort DrawingOrder;
	}

	#endregion

	#region CHART_DATAFORMAT

	public struct CHART_DATAFORMAT
	{
		public ushort PointNumber;
		public ushort SeriesIndex;
		public ushort SeriesNumber;
		public ushort FormatFlags;
	}

	#endregion

	#region CHART_DEFAULTTEXT

	public struct CHART_DEFAULTTEXT
	{
		public ushort ObjectID;
	}

	#endregion

	#region CHART_FBI

	public struct CHART_FBI
	{
		public ushort Width;
		public ushort Height;
		public ushort HeightApplied;
		public ushort Scale;
		public ushort FontIndex;
	}

	#endregion

	#region CHART_FONTX

	public struct CHART_FONTX
	{
		public ushort FontIndex;
	}

	#endregion

	#region CHART_FRAME

	public struct CHART_FRAME
	{
		public ushort FrameType;
		public ushort Flags;
	}

	#endregion

	#region CHART_LEGEND

	/// <summary>
	/// One-byte packing gives 20 bytes: four uints, two single bytes, then a ushort at offset 18.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct CHART_LEGEND
	{
		public uint Top;
		public uint Left;
		public uint Width;
		public uint Height;
		public byte LegendType;
		public byte Spacing;
		public ushort OptionFlags;
	}

	#endregion

	#region CHART_LINE

	public struct CHART_LINE
	{
		public ushort FormatFlags;
	}

	#endregion

	#region CHART_LINEFORMAT

	/// <summary>
	/// Two-byte packing gives 12 bytes: a uint colour, then four ushorts.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct CHART_LINEFORMAT
	{ 
		public uint Color;
		public ushort Pattern;
		public ushort Weight;
		public ushort FormatFlags;
		public ushort ColorIndex;
	}

	#endregion

	#region CHART_OBJECTLINK

	public struct CHART_OBJECTLINK
	{
		public ushort LinkedTo; 
		public ushort SeriesIndex;
		public ushort DataIndex;
	}

	#endregion

	#region CHART_PIE

	public struct CHART_PIE
	{
		public ushort Angle;
		public ushort Donut;
		public ushort OptionFlags;
	}

	#endregion

	#region CHART_PLOTGROWTH

	/// <summary>
	/// Two uints, 8 bytes.
	/// </summary>
	public struct CHART_PLOTGROWTH
	{
		public uint Horizontal;
		public uint Vertical;
	}

	#endregion

	#region CHART_POS

	/// <summary>
	/// Two-byte packing gives 20 bytes: two ushorts, then four uints starting at offset 4.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct CHART_POS
	{
		public ushort TopLt;
		public ushort BotRt;
		public uint X1;
		public uint Y1;
		public uint X2;
		public uint Y2;
	}

	#endregion

	#region CHART_RADAR

	public struct CHART_RADAR
	{
		public ushort OptionFlags;
	}

	#endregion

	#region CHART_RADARAREA

	public struct CHART_RADARAREA
	{
		public ushort OptionFlags;
	}

	#endregion
  
	#region CHART_SERIES

	/// <summary>
	/// Six ushorts, 12 bytes.
	/// </summary>
	public struct CHART_SERIES
	{
		public ushort CategoryType;
		public ushort ValueType;
		public ushort CategoryCount;
		public ushort ValueCount;
		public ushort BubbleType;
		public ushort BubbleCount;
	}

	#endregion

	#region CHART_SERIESTEXT

	/// <summary>
	/// One-byte packing makes this exactly 3 bytes; default packing would pad it to 4, and the
	/// trailing Length byte would no longer end the struct.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct CHART_SERIESTEXT
	{
		public ushort TextID;
		public byte Length;
	}

	#endregion

	#region CHART_SERTOCRT

	public struct CHART_SERTOCRT
	{
		public ushort ChartGroupIndex;
	}

	#endregion

	#region CHART_SHTPROPS

	/// <summary>
	/// One-byte packing gives a 4-byte layout: a ushort, then two single bytes.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct CHART_SHTPROPS
	{
		public ushort PropertyFlags;
		public byte EmptyAs;
		public byte Unknown;
	}

	#endregion

	#region CHART_SIINDEX

	public struct CHART_SIINDEX
	{
		public ushort Index;
	}

	#endregion

	#region CHART_SURFACE

	public struct CHART_SURFACE
	{
		public ushort OptionFlags;
	}

	#endregion

	#region CHART_TEXT

	/// <summary>
	/// One-byte packing gives 32 bytes: two alignment bytes, a ushort, five uints, then four
	/// ushorts.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct CHART_TEXT
	{
		public byte HorizontalAlignment;
		public byte VerticalAlignment;
		public ushort BackgroundMode;
		public uint Color;
		public uint Left;
		public uint Top;
		public uint Width;
		public uint Height;
		public ushort OptionFlags1;
		public ushort ColorIndex;
		public ushort OptionFlags2;
		public ushort Rotation;
	}

	#endregion

	#region CHART_TICK

	/// <summary>
	/// One-byte packing gives 30 bytes; the four leading bytes put Color at offset 4 and the
	/// 16-byte Reserved1 at offset 8.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct CHART_TICK
	{
		public byte MajorMarkType;
		public byte MinorMarkType;
		public byte LabelPosition;
		public byte BackgroundMode;
		public uint Color;
		public RESERVED2 Reserved1;
		public ushort DisplayFlags;
		public ushort ColorIndex;
		public ushort Reserved2;
	}

	#endregion

	#region CHART_VALUERANGE

	/// <summary>
	/// Two-byte packing gives 42 bytes: five doubles, then FormatFlags at offset 40, where default
	/// packing would pad the end to 48.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 2 )]
	public struct CHART_VALUERANGE
	{
		public double MinValue;
		public double MaxValue;
		public double MajorInc;
		public double MinorInc;
		public double AxisCrosses;
		public ushort FormatFlags;
	}

	#endregion

	#endregion
}

namespace ZalleVia.Xls.File
{
	#region Classes

	/// <summary>
	/// Keeps the raw value-range record bytes in BiffRecord; CHART_VALUERANGE above gives their
	/// layout.
	/// </summary>
	public class ChartValueRange: BiffRecord
	{
		public ChartValueRange( XlsSection Section, ushort ID,
			ushort DataSize, byte[] Data )
			: base( Section, ID, DataSize, Data )
		{
		}
	}

	/// <summary>
	/// Keeps the raw sheet-properties record bytes in BiffRecord without decoding them.
	/// </summary>
	public class ChartShtProps: BiffRecord
	{
		#region Constructors/Destructors

		public ChartShtProps( XlsSection Section, ushort ID,
			ushort DataSize, byte[] Data )
			: base( Section, ID, DataSize, Data )
		{
		}

		#endregion

	}

	/// <summary>
	/// Keeps the raw record bytes in BiffRecord without decoding them.
	/// </summary>
	public class ChartRadar : BiffRecord
	{
		public ChartRadar( XlsSection Section, ushort ID,
			ushort DataSize, byte[] Data )
			: base( Section, ID, DataSize, Data )
		{
		}
	}

	/// <summary>
	/// Keeps the raw record bytes in BiffRecord without decoding them; CHART_CHART above gives
	/// their layout.
	/// </summary>
	public class ChartChart: BiffRecord
	{
		public ChartChart( XlsSection Section, ushort ID,
			ushort DataSize, byte[] Data )
			: base( Section, ID, DataSize, Data )
		{
		}
	}
    #endregion
}
