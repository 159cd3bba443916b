/*
 * Lists the kinds of value a cell can hold, with an unknown fallback.
 */
namespace ZalleVia.Xls.File
{
    public enum BiffCellType
    {
        bctString = 0,
        bctBoolean = 1,
        bctNumeric = 2,
        bctDateTime= 3,
        bctUnknown = 4
    }
}
