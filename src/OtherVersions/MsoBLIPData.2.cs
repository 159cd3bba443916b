using System;
using System.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	MsoOffice object that represent a BLIP 
	/// </summary>
	public class MsoBLIPData : MsoObject
	{
		// The stream that contains the picture data
		private Stream _picture = null;
	
		// The type of the picture
		private int _pictureType;

		// The name of the file that contains the picture data
		private string _fileName = String.Empty;

		/// <summary>
		///	Constructor 
		/// <param name="Version">The version of the data</param>
		/// <param name="Instance">The instance of the data</param>
		/// <param name="FileName">The name of the file that contains the picture</param>
		/// <param name="Picture">A stream object that contains the content of the picture</param>
		/// <param name="PictureType">The type of the picture (jpg, gif, etc...)</param>
		/// </summary>
		public MsoBLIPData( ushort Version, ushort Instance, string FileName, Stream Picture, int PictureType ) : base(Version, Instance)
		{
			_fileName = FileName;
			_picture = Picture;
			_pictureType = PictureType;
		}

		/// <summary>
		///	Get the size of the picture 
		/// </summary>
		/// <returns></returns>
		protected int GetPictureSize()  
		{
			int result = 0;
			
			if ( _picture!=null && _picture.Length > 0 )
			{
				// It has to be an unsigned here but the biggest int value for an 
				// Excel picture will be under 100Mb, so using Int32 it's safe
				// However, this could be changed if there is a need
				result = (int)_picture.Length;
			}
			else if ( System.IO.File.Exists( _fileName ) ) 
			{
				FileInfo fi = new FileInfo( _fileName );
				result = (int)fi.Length;
			}
			
			// Pictures of this type are stored without their 14 bytes header
			if ( _pictureType == 7 ) 
			{
				result -= 14;
            }

			return result;
		}

		public override void Save( XlsStream Stream )
		{
			// The content of the stream has to begin after the 14 bytes header
			int interiorPos = 0;

			// Calculate the instance of the record according the picture type
			switch ( _pictureType ) 
			{
				case 2:  
					Instance = 0x216;
					break;
				case 3: 
					Instance = 0x3D4;
					break;
				case 5: 
					Instance = 0x46A;
					break;
				case 6: 
					Instance = 0x6E0;
					break;
				case 7:
					Instance = 0x7A8;
					interiorPos = 14;
					break;
			}

			int dataSize = GetPictureSize();

			// Write the header
			XlsUtils.WriteMSOHeader( (ushort)(0xF018 + _pictureType), Version, Instance, dataSize + 17, Stream );
			
			// Write the 17 empty bytes that precede the picture data
			byte[] data = new byte[17];
			Stream.Write( data, 17 );

			// Write the content of the picture
			if ( _picture!=null && _picture.Length > 0 )
			{
				_picture.Seek( interiorPos, SeekOrigin.Begin );
				// This writes from the seek position to the end, so the count is Length minus 14 for
				// type 7.
				Stream.CopyFrom( _picture, (_picture.Length - _picture.Position) );
			}
			else
			{
				using ( FileStream f = new FileStream( _fileName, FileMode.Open ) )
				{
					f.Seek( interiorPos, SeekOrigin.Begin );
					Stream.CopyFrom( f, (f.Length - f.Position) );
				}
			}
		}

		public override void AssignToByteArray( byte[] ByteArray, ref int Position ) 
		{
			int interiorPos = 0;

			// Calculate the instance of the record according the picture type
			switch ( _pictureType ) 
			{
				case 2:  
					Instance = 0x216;
					break;
				case 3: 
					Instance = 0x3D4;
					break;
				case 5: 
					Instance = 0x46A;
					break;
				case 6: 
					Instance = 0x6E0;
					break;
				case 7:
					Instance = 0x7A8;
					interiorPos = 14;
					break;
			}

			int dataSize = GetPictureSize();
			// The size passed here includes the 17 leading bytes, as in Save.
			XlsUtils.WriteMSOHeaderToByteArray( (ushort)(0xF018 + _pictureType), Version, Instance, dataSize + 17, ByteArray, ref Position );
			// Clear the 17 bytes that precede the picture data
			Array.Clear( ByteArray, (int)Position, 17 );
			
			Position += 17;

			// The file is copied in only when there is no stream data; otherwise the stream is.
			if ( ! ( _picture!=null && _picture.Length > 0 ) )
			{
				int read = 0;
				System.IO.FileStream f = new FileStream( _fileName, FileMode.Open );
				try 
				{
					f.Seek( interiorPos, SeekOrigin.Begin );
					// The array must have room for the remaining file bytes past Position.
					read = f.Read( ByteArray, Position, (int)(f.Length-f.Position) );
				}
				finally
				{
					if ( f != null )
						((IDisposable)f).Dispose();
				}
				
				Position += read;
			}
			else
			{
				_picture.Seek( interiorPos, SeekOrigin.Begin );
				Position += _picture.Read( ByteArray, Position, (int)(_picture.Length - _picture.Position) );
			}
		}

		/// <summary>
		///	The size of the record 
		/// </summary>
		public override unsafe int Size 
		{
			get 
			{ 
				int headerSize = sizeof(MSO_HEADER);
				// Header, 17 leading bytes, and the picture data.
				return (GetPictureSize() + 17 + headerSize); 
			}
		}

		/// <summary>
		///	The type of the picture 
		/// </summary>
		public int PictureType 
		{ 
			get { return _pictureType; } 
		}
	}
}
