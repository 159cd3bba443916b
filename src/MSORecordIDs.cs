/*
 * Record types of the OfficeArt (drawing) records that are written with a named ID rather than
 * a literal; each value goes into the FBT field of MSO_HEADER.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public enum MSORecordIDs : ushort
	{
		MsofbtDgg = 0xF006,
		MsofbtSpgr = 0xF009,
		MsofbtSp = 0xF00A,
		MsofbtSplitMenuColors = 0xF11E
	}
}
