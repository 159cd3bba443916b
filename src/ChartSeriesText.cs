/*
 * Exposes the record's text as raw bytes at data offset 3, with the byte count taken from the base
 * Length.
 */
using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for CRTMLTUT.
	/// </summary>
	public class ChartSeriesText : BiffRecord
	{
		public ChartSeriesText(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}

		#region Public properties

		/// <summary>
		/// The getter returns null when Length is 0. The setter copies exactly Length bytes, so
		/// value must hold at least that many.
		/// </summary>
		public byte[] Text
		{
			get
			{
				byte Length = base.Length;

				if (Length <= 0)
					return null;

				byte[] aRetVal = new byte[Length];
				Array.Copy(Data, 3, aRetVal, 0, aRetVal.Length);

				return aRetVal;
			}
			set
			{
				byte Length = base.Length;

				if (Length > 0)
					Array.Copy(value, 0, Data, 3, Length);
			}
		}
		
		#endregion Public properties
	}
}
