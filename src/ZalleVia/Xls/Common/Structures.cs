using System;
using System.Runtime.InteropServices;
namespace ZalleVia.Xls.Common
{
    /// <summary>
    /// The members run from 0 to 55 with no gaps. Any code or stored data that keeps the number
    /// instead of the name depends on these values, so renumbering or inserting a member changes
    /// which colour it means.
    /// </summary>
    [System.SerializableAttribute()]
    public enum XlsColor
    {
        clrBlack = 0,
        clrBrown = 1,
        clrOliveGreen = 2,
        clrDarkGreen = 3,
        clrDarkTeal = 4,
        clrDarkBlue = 5,
        clrIndigo = 6,
        clrGray80Percent = 7,
        clrDarkRed = 8,
        clrOrange = 9,
        clrDarkYellow = 10,
        clrGreen = 11,
        clrTeal = 12,
        clrBlue = 13,
        clrBlueGray = 14,
        clrGray50Percent = 15,
        clrRed = 16,
        clrLightOrange = 17,
        clrLime = 18,
        clrSeaGreen = 19,
        clrAqua = 20,
        clrLightBlue = 21,
        clrViolet = 22,
        clrGray40Percent = 23,
        clrPink = 24,
        clrGold = 25,
        clrYellow = 26,
        clrBrightGreen = 27,
        clrTurquoise = 28,
        clrSkyBlue = 29,
        clrPlum = 30,
        clrGray25Percent = 31,
        clrRose = 32,
        clrTan = 33,
        clrLightYellow = 34,
        /// <summary>
        /// The misspelt name is part of the public surface, and renaming it breaks callers that use
        /// it.
        /// </summary>
        clrLihtGreen = 35,
        clrLightTurquoise = 36,
        clrPaleBlue = 37,
        clrLavender = 38,
        clrWhite = 39,
        clrColor1 = 40,
        clrColor2 = 41,
        clrColor3 = 42,
        clrColor4 = 43,
        clrColor5 = 44,
        clrColor6 = 45,
        clrColor7 = 46,
        clrColor8 = 47,
        clrColor9 = 48,
        clrColor10 = 49,
        clrColor11 = 50,
        clrColor12 = 51,
        clrColor13 = 52,
        clrColor14 = 53,
        clrColor15 = 54,
        clrColor16 = 55
    }
    // ------------------------------------------------------------------ 
    // chart structures
    // ------------------------------------------------------------------
    #region Chart Structures

    public struct RESERVED2
    {
        public Int64 Long1;
        public Int64 Long2;
    }
    /// <summary>
    /// Pack=4 keeps this at 12 bytes. Default alignment would pad the Int32 out to 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RESERVED3
    {
        public Int64 Long1;
        public Int32 Int1;
    }
    /// <summary>
    /// Three UInt16 fields take 6 bytes.
    /// </summary>
    public struct RESERVED1
    {
        public UInt16 Ushort1;
        public UInt16 Ushort2;
        public UInt16 Ushort3;
    }
    /// <summary>
    /// Pack=2 gives 4+2+2+2+2 = 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=2)]
    public struct CHART_LINEFORMAT
    {
        public UInt32 Color;
        public UInt16 Pattern;
        public UInt16 Weight;
        public UInt16 FormatFlags;
        public UInt16 ColorIndex;
    }
    public struct CHART_CHART
    {
        public UInt32 Top;
        public UInt32 Left;
        public UInt32 Width;
        public UInt32 Height;
    }
    /// <summary>
    /// Pack=1 gives 16 bytes of position, then 1+1+2, for 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct CHART_LEGEND
    {
        public UInt32 Top;
        public UInt32 Left;
        public UInt32 Width;
        public UInt32 Height;
        public Byte LegendType;
        public Byte Spacing;
        public UInt16 OptionFlags;
    }
    public struct CHART_SERIES
    {
        public UInt16 CategoryType;
        public UInt16 ValueType;
        public UInt16 CategoryCount;
        public UInt16 ValueCount;
        public UInt16 BubbleType;
        public UInt16 BubbleCount;
    }
    public struct CHART_RADAR
    {
        public UInt16 OptionFlags;
    }
    /// <summary>
    /// Pack=2 gives the 16-byte RESERVED2 plus two UInt16 fields, 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=2)]
    public struct CHART_CHARTFORMAT
    {
        public RESERVED2 Reserved;
        public UInt16 FormatFlags;
        public UInt16 DrawingOrder;
    }
    /// <summary>
    /// Pack=1 matters here. Four bytes, the UInt32 and the 16-byte RESERVED2 come to 24, and three
    /// UInt16 fields bring the total to 30 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct CHART_TICK
    {
        public byte MajorMarkType;
        public byte MinorMarkType;
        public byte LabelPosition;
        public byte BackgroundMode;
        public UInt32 Color;
        public RESERVED2 Reserved1 ;
        public UInt16 DisplayFlags;
        public UInt16 ColorIndex;
        public UInt16 Reserved2;
    }
    public struct CHART_CATSERRANGE
    {
        public UInt16 CrossingPoint;
        public UInt16 FrequencyLabels;
        public UInt16 FrequencyMarks;
        public UInt16 FormatFlags;
    }
    /// <summary>
    /// Pack=2 keeps this at 5*8+2 = 42 bytes. With default alignment the trailing UInt16 would be
    /// padded out to 48.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=2)]
    public struct CHART_VALUERANGE
    {
        public double MinValue;
        public double MaxValue;
        public double MajorInc;
        public double MinorInc;
        public double AxisCrosses;
        public UInt16 FormatFlags;
    }
    public struct CHART_FBI
    {
        public UInt16 Width;
        public UInt16 Height;
        public UInt16 HeightApplied;
        public UInt16 Scale;
        public UInt16 FontIndex;
    }
    /// <summary>
    /// Specifies a font used for the label of basically any type described by the Chart sheet substream
    /// </summary>
    public struct CHART_FONTX
    {
        public System.UInt16 FontIndex;
    }
    public struct CHART_DEFAULTTEXT
    {
        public UInt16 ObjectID;
    }
    /// <summary>
    /// Pack=1 gives 1+1+2, then five UInt32 fields (20), then four UInt16 fields (8), for 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct CHART_TEXT
    {
        public byte HorizontalAlignment;
        public byte VerticalAlignment;
        public UInt16 BackgroundMode;
        public UInt32 Color;
        public UInt32 Left;
        public UInt32 Top;
        public UInt32 Width;
        public UInt32 Height;
        public UInt16 OptionFlags1;
        public UInt16 ColorIndex;
        public UInt16 OptionFlags2;
        public UInt16 Rotation;
    }
    public struct CHART_SIINDEX
    {
        public UInt16 Index;
    }
    /// <summary>
    /// Pack=1 keeps this at 3 bytes instead of padding it to 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct CHART_SERIESTEXT
    {
        public UInt16 TextID;
        public byte Length;
    }
    public struct CHART_PIE
    {
        public UInt16 Angle;
        public UInt16 Donut;
        public UInt16 OptionFlags;
    }
    public struct CHART_DATAFORMAT
    {
        public UInt16 PointNumber;
        public UInt16 SeriesIndex;
        public UInt16 SeriesNumber;
        public UInt16 FormatFlags;
    }
    public struct CHART_SERTOCRT
    {
        public UInt16 ChartGroupIndex;
    }
    /// <summary>
    /// Pack=1 gives 2+1+1 = 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct CHART_SHTPROPS
    {
        public UInt16 PropertyFlags;
        public byte EmptyAs;
        public byte Unknown;
    }
    /// <summary>
    /// Pack=2 gives two UInt16 fields plus four UInt32 fields, 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=2)]
    public struct CHART_POS
    {
        public UInt16 TopLt;
        public UInt16 BotRt;
        public UInt32 X1;
        public UInt32 Y1;
        public UInt32 X2;
        public UInt32 Y2;
    }
    public struct CHART_FRAME
    {
        public UInt16 FrameType;
        public UInt16 Flags;
    }
    public struct CHART_OBJECTLINK
    {
        public UInt16 LinkedTo;
        public UInt16 SeriesIndex;
        public UInt16 DataIndex;
    }
    public struct CHART_LINE
    {
        public UInt16 FormatFlags;
    }
    public struct CHART_AREA
    {
        public UInt16 FormatFlags;
    }
    public struct CHART_BAR
    {
        public UInt16 Barspace;
        public UInt16 Categoryspace;
        public UInt16 FormatFlags;
    }
    public struct CHART_RADARAREA
    {
        public UInt16 OptionFlags;
    }
    public struct CHART_SURFACE
    {
        public UInt16 OptionFlags;
    }
    public struct CHART_PLOTGROWTH
    {
        public UInt32 Horizontal;
        public UInt32 Vertical;
    }
    #endregion
    // ------------------------------------------------------------------ 
    // ptg
    // ------------------------------------------------------------------
    public struct PTG_AREA3D
    {
        public UInt16 Index;
        public UInt16 Row1;
        public UInt16 Row2;
        public UInt16 Col1;
        public UInt16 Col2;
    }

    /// <summary>
    /// ptUndefined and ptUndefined2 both hold no picture format. The defined formats start at 2.
    /// </summary>
    public enum XlsPictureType
    {
        ptUndefined = 0,
        ptUndefined2 = 1,
        ptWMF = 2,
        ptEMF = 3,
        ptPICT = 4,
        ptJPEG = 5,
        ptPNG = 6,
        ptDIB = 7
    }
}
