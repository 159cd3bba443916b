/*
 * Typed accessors for an RK cell. Every value goes through the float getter and setter, and the
 * cell reports itself as date/time when its format looks like a date or time.
 */
using System;
using System.Linq;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	public partial class BiffRK : BiffCell
	{
		public BiffRK(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}

		/// <summary>
		/// Indexes up to InternalNumberFormats' upper bound are built-in, and only 14 through 22
		/// count as date/time. A higher index is first reduced by that bound, so one past the bound
		/// reads FormatList entry 0. That format counts as date/time if it contains y, m, d, h or
		/// s: "dd/mm/yyyy" is true and "0.00" is false.
		/// </summary>
		private bool GetIsDateTime()
		{
			String sFormat = string.Empty;
			int Fmt = FormatIndex;
			if (Fmt <= XlsCommon.InternalNumberFormats.GetUpperBound(0))
				return (((Fmt == 14) || (Fmt == 15)) || ((Fmt == 0x10) || (Fmt == 0x11))) || ((((Fmt == 0x12) || (Fmt == 0x13)) || ((Fmt == 20) || (Fmt == 0x15))) || (Fmt == 0x16));
			Fmt -= XlsCommon.InternalNumberFormats.GetUpperBound(0);
			if ((Fmt > 0) && (Fmt <= FormatList.Count))
			{
				sFormat = FormatList.GetFormat(Fmt - 1);
				return (((sFormat.IndexOf('y') > -1) || (sFormat.IndexOf('m') > -1)) || (sFormat.IndexOf('d') > -1)) || ((sFormat.IndexOf('h') > -1) || (sFormat.IndexOf('s') > -1));
			}
			return false;
		}

		protected override BiffCellType GetCellType()
		{
			if (GetIsDateTime())
				return BiffCellType.bctDateTime;
			else
				return BiffCellType.bctNumeric;
		}

		protected override object GetAsObject()
		{
			return GetAsFloat();
		}

		/// <summary>
		/// Value must be a boxed double; unboxing any other type, even a boxed int, throws
		/// InvalidCastException.
		/// </summary>
		protected override void SetAsObject(object Value)
		{
			SetAsFloat((double)Value);
		}

		protected override String GetAsString()
		{
			return GetAsFloat().ToString();
		}

		protected override void SetAsString(String Value)
		{
			// double.Parse uses the current culture and throws FormatException on text that is not
			// a number.
			double NewFloat = double.Parse(Value);
			SetAsFloat(NewFloat);
		}

		protected override DateTime GetAsDateTime()
		{
			// The stored float is a day serial counted from 30 December 1899.
			return DateTime.FromOADate(GetAsFloat());
		}

		protected override void SetAsDateTime(DateTime Value)
		{
			SetAsFloat(Value.ToOADate());
		}
	}
}
