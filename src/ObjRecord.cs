using System;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	Generic record inside an object section (ftXXX) 
	/// </summary>
	public class ObjRecord
	{
		// Constructor
		public ObjRecord( ushort ID, ushort Length )
		{
			// Initialize fields
			_ID = ID;
			_length = Length;
		} 
		
		// Class methods, properties and events 
		public virtual void AssignToByteArray( byte[] ByteArray, ref int Position )
		{
			// A null array writes nothing and leaves Position unchanged.
			if ( ByteArray == null ) 
			{
				return;
			}

			// Writes the 2-byte ID and then the 2-byte length, little-endian. Position advances by
			// 4.
			byte[] data = BitConverter.GetBytes(ID);
			Array.Copy(data, 0, ByteArray, Position, data.Length);
			Position += data.Length;

			data = BitConverter.GetBytes(Length);
			Array.Copy(data, 0, ByteArray, Position, data.Length);
			Position += data.Length;
		}
 
		// Class fields
		private ushort _ID;
		private ushort _length;
 
		// Class properties, converted to C# properties 
		public ushort ID
		{
			get { return _ID; }
		}
		
		public ushort Length
		{
			get { return _length; }
		}
	}
}
