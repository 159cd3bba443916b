/*
 * The workbook's FORMAT records in file order. GetFormat takes a custom format's position past the
 * built-in table (0 for format 164) and gives its text, or an empty string when none has that number.
 */
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffFormatList : BiffRecordList
	{
		public BiffFormatList(XlsWorkbook Workbook)
			: base(Workbook)
		{ }

		public new BiffFormat this[int Index]
		{
			get { return base[Index] as BiffFormat; }
			set { base[Index] = value; }
		}

		public string GetFormat(int Index)
		{
			foreach (BiffFormat Format in this)
				if (XlsUtils.GetUInt16(Format.Data, 0) == Index + XlsCommon.InternalNumberFormats.Length)
					return Format.Format;
			return string.Empty;
		}
	}
}
