/*
 * Tables fixed by the BIFF8 format: the built-in number formats, which take indexes 0 to 163 (a
 * workbook's own FORMAT records start at 164), and the default 56-colour palette.
 */
namespace ZalleVia.Xls.Common
{
	/// <exclude/>
	public static class XlsCommon
	{
		/// <summary>
		/// Indexes without a built-in format hold an empty string.
		/// </summary>
		public static readonly string[] InternalNumberFormats = BuildInternalNumberFormats();

		/// <summary>
		/// Colours in XlsColor order, each as 0x00BBGGRR, the byte order of a PALETTE entry.
		/// </summary>
		public static readonly uint[] XLS_STANDARD_PALETTE =
		{
			0x000000, 0x003399, 0x003333, 0x003300, 0x663300, 0x800000, 0x993333, 0x333333,
			0x000080, 0x0066FF, 0x008080, 0x008000, 0x808000, 0xFF0000, 0x996666, 0x808080,
			0x0000FF, 0x0099FF, 0x00CC99, 0x669933, 0xCCCC33, 0xFF6633, 0x800080, 0x969696,
			0xFF00FF, 0x00CCFF, 0x00FFFF, 0x00FF00, 0xFFFF00, 0xFFCC00, 0x663399, 0xC0C0C0,
			0xCC99FF, 0x99CCFF, 0x99FFFF, 0xCCFFCC, 0xFFFFCC, 0xFFCC99, 0xFF99CC, 0xFFFFFF,
			0xFF9999, 0x663399, 0xCCFFFF, 0xFFFFCC, 0x660066, 0x8080FF, 0xCC6600, 0xFFCCCC,
			0x800000, 0xFF00FF, 0x00FFFF, 0xFFFF00, 0x800080, 0x000080, 0x808000, 0xFF0000
		};

		private static string[] BuildInternalNumberFormats()
		{
			string[] Formats = new string[164];
			string[] Known =
			{
				"General", "0", "0.00", "#,##0", "#,##0.00", "\"$\"#,##0_);(\"$\"#,##0)",
				"\"$\"#,##0_);[Red](\"$\"#,##0)", "\"$\"#,##0.00_);(\"$\"#,##0.00)",
				"\"$\"#,##0.00_);[Red](\"$\"#,##0.00)", "0%", "0.00%", "0.00E+00", "# ?/?", "# ??/??",
				"m/d/yy", "d-mmm-yy", "d-mmm", "mmm-yy", "h:mm AM/PM", "h:mm:ss AM/PM", "h:mm",
				"h:mm:ss", "m/d/yy h:mm"
			};
			string[] Known37 =
			{
				"#,##0_);(#,##0)", "#,##0_);[Red](#,##0)", "#,##0.00_);(#,##0.00)",
				"#,##0.00_);[Red](#,##0.00)", "_(* #,##0_);_(* (#,##0);_(* \"-\"_);_(@_)",
				"_(\"$\"* #,##0_);_(\"$\"* (#,##0);_(\"$\"* \"-\"_);_(@_)",
				"_(* #,##0.00_);_(* (#,##0.00);_(* \"-\"??_);_(@_)",
				"_(\"$\"* #,##0.00_);_(\"$\"* (#,##0.00);_(\"$\"* \"-\"??_);_(@_)", "mm:ss", "[h]:mm:ss",
				"mm:ss.0", "##0.0E+0", "@"
			};
			for (int I = 0; I < Formats.Length; I++)
				Formats[I] = string.Empty;
			Known.CopyTo(Formats, 0);
			Known37.CopyTo(Formats, 37);
			return Formats;
		}
	}
}
