/*
 * Decodes the record's data into a string each time Value is read.
 */
using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for String.
	/// </summary>
	public class BiffString: BiffRecord
	{
		public BiffString(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}

		public string Value
		{
			get
			{
				// this cannot be passed by ref inside a class, so a local copy of the reference is
				// passed instead.
				BiffRecord temp = this;
				int NCharsRead = 0;
				XlsString TempString = new XlsString(true, ref temp, ref NCharsRead);
				return TempString.Value;
			}
		}
	}
}
