/*
 * Record IDs and BOF section types of the BIFF8 workbook stream that the loaders switch on.
 */
namespace ZalleVia.Xls.Common
{
	/// <exclude/>
	public enum XlsBIFF : ushort
	{
		BIFF_EOF = 0x0A,
		BIFF_NAME = 0x18,
		BIFF_BOUNDSHEET = 0x85,
		BIFF_BLANK = 0x201,
		BIFF_RK = 0x27E,
		BIFF_XF = 0xE0,
		BIFF_SST = 0xFC,
		BIFF_FORMAT = 0x41E,
		BIFF_BOF = 0x809,

		// BOF section types
		GLOBALS = 0x05,
		WORKSHEET = 0x10,
		WORKBOOK = 0x20
	}

	/// <exclude/>
	public static class XlsBiffSheetItems
	{
		public const ushort bsiEOF = 0x0A;
	}

	/// <exclude/>
	public static class XlsBiffSSTItems
	{
		public const ushort bsiContinue = 0x3C;
	}
}
