/*
 * Checks, during a load only, that a beginning-of-file record carries version 0x600 in its first
 * two bytes. Any other value throws a localized error. Records built while saving skip this check.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffBOF : BiffRecord
	{
		/// <exclude/>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		private struct BIFF_BOF
		{
			public ushort Version;				/* standard BIFF version number */

			public ushort DataType;				/* BOF type code */
			public ushort BuildID;				/* build version information */
			public ushort BuildYear;			/* build year information */

			public int HistoryFlags;			/* bitmasks indicating significant events, 
												* logged in this workbook */

			public int LowVersion;				/* earliest version of MS Excel that can read all
												* records written in this workbook */
		}
		public BiffBOF(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
			// Loading is true only inside XlsFile.Load, so a save never reaches the version check.
			if (Section.Workbook.ExcelFile.Loading)
			{
				ushort Version = XlsUtils.GetUInt16(Data, 0);
				if (Version != 0x600)
					throw new Exception(LngRes.GetResourceManager().GetString("sInvalidVersion"));
			}
		}

		public XlsBIFF DataType
		{
			get { return (XlsBIFF)XlsUtils.GetUInt16(Data, 2); }
		}
	}
}
