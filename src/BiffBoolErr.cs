/*
 * A cell record holding either a boolean or an error code in byte 6. Byte 7 tells which: zero for
 * a boolean, nonzero for an error.
 */
using System;
using ZalleVia.Common;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffBoolErr : BiffCell
	{
		#region Constructors.Public

		public BiffBoolErr(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{ }

		#endregion

		#region Methods.Protected

		/// <summary>
		/// The reported type is boolean for both kinds of value.
		/// </summary>
		protected override BiffCellType GetCellType()
		{
			return BiffCellType.bctBoolean;
		}

		protected override bool GetAsBoolean()
		{
			if (Data[6] == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		protected override void SetAsBoolean(bool Value)
		{
			Data[7] = 0;
			if (Value)
			{
				Data[6] = 1;
			}
			else
			{
				Data[6] = 0;
			}
		}

		/// <summary>
		/// Returns a bool for the boolean kind and the error text from XlsUtils for the error kind.
		/// </summary>
		protected override object GetAsObject()
		{
			if (Data[7] == 0)
			{
				return GetAsBoolean();
			}
			else
			{
				return XlsUtils.ErrCodeToString(Data[6]);
			}
		}

		/// <summary>
		/// A bool stores a boolean and a string is turned into an error code. Any other value, null
		/// included, throws.
		/// </summary>
		protected override void SetAsObject(object Value)
		{
			if (Value is bool)
			{
				SetAsBoolean((bool)Value);
			}
			else if (Value is string)
			{
				Data[7] = 1;
				Data[6] = XlsUtils.StringToErrCode(Value as string);
			}
			else
			{
				if (Value == null)
				{
					throw new Exception(string.Format(LngRes.GetResourceManager().GetString(
						"sInvalidCellValue"), string.Empty));
				}
				throw new Exception(string.Format(LngRes.GetResourceManager().GetString(
					"sInvalidCellValue"), (Value as string)));
			}
		}

		#endregion
	}
}
