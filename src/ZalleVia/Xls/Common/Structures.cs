/*
 * Declares two plain public enums with no logic: a colour list and a list of picture format codes.
 */
using System;
using System.Runtime.InteropServices;
namespace ZalleVia.Xls.Common
{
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
