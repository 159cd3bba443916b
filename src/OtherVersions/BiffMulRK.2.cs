/*
 * Splits one MULRK record, a row, a first column and a run of XF/RK pairs, into separate RK cell
 * records. The inherited _col cursor picks the pair, and each read of Cell yields one cell and
 * advances it until EOF.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffMulRK : BiffMultiple
	{
		/// <summary>
		/// Pack=2 keeps the struct at 6 bytes, a ushort then an int with no padding, matching each
		/// pair in Data; sizeof(T_RK) is the stride below.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=2)]
		private struct T_RK
		{
			public T_RK( ushort XF, int RK )
			{
				this.XF = XF;
				this.RK = RK;
			}

			public ushort XF;
			public int RK;
		}

		// Constructor
		public BiffMulRK( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data ){}

		// Class methods, properties and events
		public override unsafe bool EOF
		{
			get 
			{ 
				// With DataSize 24 (4 bytes, three 6-byte pairs, 2 more bytes): _col 2 gives 22,
				// not EOF; _col 3 gives 28, EOF.
				return (4 + ((_col + 1) * sizeof(T_RK)) >= DataSize); 
			}
		}

		public override unsafe BiffCell Cell 
		{
			get 
			{
				int idxBytes = 10;
				byte[] bytes = new byte[idxBytes];
				try 
				{
					
					XlsUtils.SetUInt16( bytes, 0, XlsUtils.GetUInt16( Data, 0 ) );
					// The cell's column is the record's first column plus the cursor.
					XlsUtils.SetUInt16( bytes, 2, (ushort)(XlsUtils.GetUInt16(Data, 2) + _col) );

					fixed(byte* bData = &Data[4 + (_col * sizeof(BiffMulRK.T_RK))]) {
						T_RK* rkRef = (T_RK*) bData;
						fixed (byte* pBytes = &bytes[4]) {
							*(T_RK*)pBytes = *rkRef;
                        }
					}

					// Advancing inside the getter means every read of Cell returns the next pair.
					_col++;

					return new BiffRK( Section, (ushort)XlsBIFF.BIFF_RK, (ushort)idxBytes, bytes );
				}
				catch ( Exception e ) 
				{
					throw new Exception( e.Message + "\r\nprp:Cell, cls:BiffMulRK" );
				}
			}
		}
	}
}
