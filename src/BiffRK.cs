/*
 * Reads a numeric cell as either a number or a date, chosen by its format index, and routes every
 * typed getter and setter through the base float accessors.
 */
using System;

using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffRK.
	/// </summary>
	public class BiffRK: BiffCell
	{
		public BiffRK(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}

		/// <summary>
		/// Indexes within the built-in format table count as dates only for 14 to 22. Higher
		/// indexes are shifted into the workbook's format list, where the table's upper bound plus
		/// 1 maps to entry 0. Such a format counts as a date if its text contains a lowercase y, m,
		/// d, h or s; indexes past the list's end give false.
		/// </summary>
		private bool GetIsDateTime()
		{
			string Format = string.Empty;
			int FormatIndex = this.FormatIndex;

			if (FormatIndex <= XlsCommon.InternalNumberFormats.GetUpperBound(0))
				return
					FormatIndex == 14 ||
					FormatIndex == 15 ||
					FormatIndex == 16 ||
					FormatIndex == 17 ||
					FormatIndex == 18 ||
					FormatIndex == 19 ||
					FormatIndex == 20 ||
					FormatIndex == 21 || 
					FormatIndex == 22;
			else
			{
				FormatIndex -= XlsCommon.InternalNumberFormats.GetUpperBound(0);
				if ((FormatIndex > 0) && (FormatIndex <= FormatList.Count))
				{
					Format = FormatList.GetFormat(FormatIndex - 1);

					return Format.IndexOf('y') > -1 ||
						Format.IndexOf('m') > -1 ||
						Format.IndexOf('d') > -1 ||
						Format.IndexOf('h') > -1 ||
						Format.IndexOf('s') > -1;
				}
				else
					return false;
			}
		}

		protected override BiffCellType GetCellType()
		{
			if (GetIsDateTime()) return BiffCellType.bctDateTime;

			else return BiffCellType.bctNumeric;
		}

		#region As... Getters/Setters

		/// <summary>
		/// The RK value at offset 6: bit 1 marks a 30-bit integer, otherwise the upper 30 bits
		/// are the top of an IEEE double; bit 0 divides the number by 100.
		/// </summary>
		protected override double GetAsFloat()
		{
			int RK = XlsUtils.GetInteger(Data, 6);
			double Value = (RK & 2) != 0 ? (double)(RK >> 2)
				: BitConverter.Int64BitsToDouble((long)(RK & ~3) << 32);
			return (RK & 1) != 0 ? Value / 100 : Value;
		}

		/// <summary>
		/// Takes the first integer form that fits: the value itself, or the value times 100
		/// rounded to six decimals. Any other value keeps only the upper 30 bits of its double.
		/// </summary>
		protected override void SetAsFloat(double Value)
		{
			int RK = (int)(BitConverter.DoubleToInt64Bits(Value) >> 32) & ~3;
			for (int Scaled = 0; Scaled < 2; Scaled++)
			{
				double Number = Scaled == 0 ? Value : Math.Round(Value * 100, 6);
				if (Number == Math.Floor(Number) && Math.Abs(Number) < (1 << 29))
				{
					RK = ((int)Number << 2) | 2 | Scaled;
					break;
				}
			}
			XlsUtils.SetInteger(Data, 6, RK);
		}

		protected override object GetAsObject()
		{
			return GetAsFloat();
		}

		protected override void SetAsObject(object Value)
		{
			// The boxed value must be a double; any other boxed type throws InvalidCastException.
			SetAsFloat((double)Value);
		}

		protected override string GetAsString()
		{
			return GetAsFloat().ToString();
		}

		protected override void SetAsString(string Value)
		{
			SetAsFloat(Double.Parse(Value));
		}

		/// <summary>
		/// The float is a day serial counted from 30 December 1899, as Excel stores dates.
		/// </summary>
		protected override DateTime GetAsDateTime()
		{
			return DateTime.FromOADate(GetAsFloat());
		}

		protected override void SetAsDateTime(DateTime Value)
		{
			SetAsFloat(Value.ToOADate());
		}
		
		#endregion As... Getters/Setters
	}
}
