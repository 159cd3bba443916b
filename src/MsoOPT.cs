/*
 * Writes a drawing property table: a header whose instance field is the property count, then 6
 * bytes per property, then the extra text of properties that have bit 0x8000 set. Size must agree
 * with what Save and AssignToByteArray emit, because both write it into the header.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.IO;
using System.Text;

namespace ZalleVia.Xls.File
{
	public class MsoOPT : MsoObject
	{
		#region Types

		/// <summary>
		/// Two-byte packing puts Value at offset 2, making each entry 6 bytes, which Size counts
		/// per property.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, Pack = 2 )]
		private struct MSO_OPT
		{
			public ushort Options;
			public uint Value;

			public MSO_OPT( ushort Options, uint Value )
			{
				this.Options = Options;
				this.Value = Value;
			}
		}

		#endregion

		#region Fields

		MsoOPTDataList _values = new MsoOPTDataList( );

		#endregion

		#region Constructors/Destructors

		public MsoOPT( ushort Version, ushort Instance )
			: base( Version, Instance )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Instance is set before the header is written so the header carries the current property
		/// count. For each flagged property, its Value is taken as its text byte length and added
		/// to strSize. The texts are joined with no separator and encoded as UTF-16, and strSize
		/// bytes of the result are written.
		/// </summary>
		public override unsafe void Save( XlsStream Stream )
		{
			uint strSize;
			StringBuilder resultStr;
			byte[] buf;
			strSize = 0;
			resultStr = new StringBuilder( );
			Instance = ( ushort ) Values.Count;
			XlsUtils.WriteMSOHeader( 0xF00B,
				Version, Instance,
				this.Size - sizeof(MSO_HEADER), Stream );
			foreach ( MsoOPTData data in _values )
			{
				buf = BitConverter.GetBytes( data.Options );
				Stream.Write( buf, buf.Length );
				buf = BitConverter.GetBytes( data.Value );
				Stream.Write( buf, buf.Length );
				if ( ( data.Options &
					0x8000 ) != 0 )
				{
					resultStr.Append( data.StrValue );
					strSize += data.Value;
				}
			}
			if ( resultStr.Length > 0 )
			{
				buf = Encoding.Unicode.GetBytes( resultStr.ToString() );
				Stream.Write( buf, ( int ) strSize );
			}
		}

		/// <summary>
		/// Same layout as Save, written into ByteArray at Position, which is left just past the
		/// data. The flagged texts are joined with no separator, and Position moves by 2 and 4
		/// per property, then by the summed text size.
		/// </summary>
		public override unsafe void AssignToByteArray( byte[] ByteArray, ref int Position )
		{
			uint size;
			byte[] buff;
			string resultStr;
			resultStr = "";
			size = 0;
			Instance = (ushort) Values.Count;
			XlsUtils.WriteMSOHeaderToByteArray( 0xF00B,
				Version, Instance, 
				this.Size - sizeof( MSO_HEADER ),
				ByteArray, ref Position );
			foreach (MsoOPTData data in _values)
			{
				buff = BitConverter.GetBytes( data.Options );
				Array.Copy( buff, 0,ByteArray, Position,  buff.Length);
				Position += 2;
				buff = BitConverter.GetBytes( data.Value );
				Array.Copy( buff, 0,ByteArray, Position,  buff.Length);
				Position += 4;
				if ( ( data.Options &
					0x8000 ) != 0 )
				{
					resultStr += data.StrValue;
					size += data.Value;
				}
			}
			if ( resultStr.Length > 0 )
			{
				buff = System.Text.Encoding.Unicode.GetBytes(resultStr);
				Array.Copy( buff,0,ByteArray, Position,  (int)size);
				Position +=(int) size ;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Header size, plus 6 bytes per property, plus each flagged property's Value. For example,
		/// two properties, one flagged with Value 12, give header size + 12 + 12.
		/// </summary>
		public override unsafe int Size
		{
			get
			{
				int size=sizeof(MSO_HEADER);
				uint strSize=0;
				foreach ( MsoOPTData data in _values )
					size += sizeof ( MSO_OPT );
				foreach ( MsoOPTData data in _values )
					if ((data.Options& 0x8000) !=0)
						strSize += data.Value;
				return  size + (int) strSize;
			}
		}



		public MsoOPTDataList Values
		{
			get { return _values; }
		}

		#endregion
	}
}
