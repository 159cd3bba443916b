/*
 * Parses a formula cell record. It pulls out the cached result, then overwrites those bytes in the
 * record so the stored data no longer carries that result, and keeps a copy of the expression
 * bytes. From then on the result lives in _value. A text result starts empty and is filled in
 * later by the worksheet from the string record that follows.
 */
using System;
using System.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffFormula : BiffCell
	{
		#region Variables.Private

		private bool _disposed;
		private object _value;
		private ushort _exprLen;
		private byte[] _expression;

		#endregion

		#region Constructors.Public

		public BiffFormula(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
		{
			_value = null;

			// Parse value
			// When bytes 12 and 13 are not 0xFFFF, bytes 6 to 13 hold a double result. Otherwise
			// byte 6 selects the kind of result and byte 8 holds a boolean.
			if (BitConverter.ToUInt16(Data, 12) != 0xFFFF)
			{
				_value = BitConverter.ToDouble(Data, 6);
			}
			else
			{
				switch (Data[6])
				{
					case 0: // String
						// A string value is always stored
						// into next record
						_value = string.Empty;
						break;
					case 1: // Bool
						_value = (Data[8] == 1);
						break;
					// Only string, bool, empty and double types are valid
					// error codes not
				}
			}

			// Overwrites the cached result with a fixed pattern and sets bit 0x02 of byte 14, so
			// the saved bytes do not depend on the parsed value.
			Array.Clear(Data, 6, 8);

			Data[6] = 2;
			BitConverter.GetBytes((ushort)0xFFFF).CopyTo(Data, 12);
			Array.Clear(Data, 16, 4);
			Data[14] = (byte)(Data[14] | 0x02);

			// The expression length sits at byte 20 and the expression bytes start at byte 22;
			// with a zero length, Expression stays null.
			_exprLen = BitConverter.ToUInt16(Data, 20);
			if (_exprLen > 0)
			{
				_expression = new byte[_exprLen];
				Array.Copy(Data, 22, _expression, 0, _exprLen);
			}
		}

		#endregion

		#region Methods.Protected

		protected override void Dispose(bool Disposing)
		{
			if (!_disposed)
			{
				try
				{
					if (Disposing)
					{
						if (_expression != null)
						{
							_expression = null;
						}
					}
					_disposed = true;
				}
				finally
				{
					base.Dispose(Disposing);
				}
			}
		}

		protected override bool GetIsFormula()
		{
			return true;
		}

		protected override object GetAsObject()
		{
			return _value;
		}

		protected override void SetAsObject(object Value)
		{
			_value = Value;
		}

		/// <summary>
		/// This is a cast, so it throws when the cached result is a number or a boolean.
		/// </summary>
		protected override string GetAsString()
		{
			return (string)GetAsObject();
		}

		protected override void SetAsString(string Value)
		{
			SetAsObject(Value);
		}

		#endregion

		#region Properties.Public

		public ushort ExprLen
		{
			get { return _exprLen; }
		}

		public byte[] Expression
		{
			get { return _expression; }
		}

		#endregion
	}
}
