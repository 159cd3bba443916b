using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	An object inside an object section 
	/// </summary>
	public class ObjCmo : ObjRecord
	{
		// Constructor 
		public ObjCmo( ushort ID, ushort Length ) : base( ID, Length ) {}
		
		// Class methods, properties and events 
		public override void AssignToByteArray( byte[] ByteArray, ref int Position )
		{
			// Call the inherited objRecord 
			base.AssignToByteArray( ByteArray, ref Position );

			// Write down the object data 
			byte[] data;

			data = BitConverter.GetBytes(_objectType); // ushort
			Array.Copy(data, 0, ByteArray, Position, data.Length);
			Position += data.Length;

			data = BitConverter.GetBytes(_objectID); // ushort
			Array.Copy(data, 0, ByteArray, Position, data.Length);
			Position += data.Length;

			data = BitConverter.GetBytes(_optionFlags); // ushort
			Array.Copy(data, 0, ByteArray, Position, data.Length);
			Position += data.Length;

			// Twelve zero bytes follow the three fields, so an object writes 4 + 6 + 12 = 22
			// bytes.
			data = new byte[12];
			Array.Copy(data, 0, ByteArray, Position, data.Length);
			Position += data.Length;
		} 
		
		// Class fields 
		private ushort _objectType;
		private ushort _objectID;
		private ushort _optionFlags;
		
		// Class properties, converted to C# properties 
		public ushort ObjectType
		{
			get { return _objectType;}
			set { _objectType = value; }
		}

		public ushort ObjectID
		{
			get { return _objectID;}
			set { _objectID = value; }
		}

		public ushort OptionFlags
		{
			get { return _optionFlags;}
			set { _optionFlags = value; }
		}
	}
}
