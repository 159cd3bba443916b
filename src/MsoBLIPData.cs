/*
 * Writes a picture record: a header whose type is 0xF018 plus the picture type, 17 zero bytes, and
 * then the picture bytes from a stream or a file. GetPictureSize takes the length from the stream
 * when it holds data and from the file otherwise, minus 14 for type 7. Save and AssignToByteArray
 * both pick the Instance from the picture type before writing the header. Size reports the header,
 * the 17 bytes and the picture together.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ZalleVia.Common;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class MsoBLIPData : MsoObject
	{
		#region Variables.Private

		private Stream _picture;
		private int _pictureType;
		private string _fileName = string.Empty;

		#endregion

		#region Constructors.Public

		public MsoBLIPData(ushort Version, ushort Instance, string FileName, Stream Picture, int PictureType)
			: base(Version, Instance)
		{
			_fileName = FileName;
			_picture = Picture;
			_pictureType = PictureType;
		}

		#endregion

		#region Methods.Protected

		/// <summary>
		/// Returns 0 when there is neither stream data nor an existing file. For type 7, a
		/// 2000-byte source reports 1986.
		/// </summary>
		protected int GetPictureSize()
		{
			int Result = 0;
			if ((_picture != null) && (_picture.Length > 0))
			{
				Result = (int)_picture.Length;
			}
			else
			{
				if (System.IO.File.Exists(_fileName))
				{
					System.IO.FileInfo Info = new System.IO.FileInfo(_fileName);
					Result = (int)Info.Length;
				}
			}
			if (_pictureType == (int)XlsPictureType.ptDIB)
			{
				Result -= 14; // 14 Bytes are considered in the record
			}
			return Result;
		}

		#endregion

		#region Methods.Public

		public override void Save(XlsStream Stream)
		{
			// 14 bytes of the DIB file header are part of the picture
			// but not of the MsoBLIPData so we must exclude them
			int Compensate = 0;
			// Picture types not listed here keep the current Instance.
			switch (_pictureType)
			{
				case (int)XlsPictureType.ptWMF: Instance = 0x216; break;
				case (int)XlsPictureType.ptEMF: Instance = 0x3D4; break;
				case (int)XlsPictureType.ptJPEG: Instance = 0x46A; break;
				case (int)XlsPictureType.ptPNG: Instance = 0x6E0; break;
				case (int)XlsPictureType.ptDIB: Instance = 0x7A8; Compensate = 14; break;
	            // NOTE:
	            // PICT: I don't know why but I can't get working the
	            // correct instance value.
			}

			// Calculate the correct size
			int ms = GetPictureSize();
			// The size in the header includes the 17 prefix bytes, as in AssignToByteArray.
			XlsUtils.WriteMSOHeader((ushort)(0xF018 + _pictureType), Version, Instance, ms + 17, Stream);
			// Write the 17 bytes preceding the picture data
			byte[] Buffer = new byte[17];
			Stream.Write(Buffer, Buffer.Length);
			// Copying starts after the skipped bytes, so the copied length matches GetPictureSize.
			// Stream specified
			if ((_picture != null) && (_picture.Length > 0))
			{
				_picture.Seek(Compensate, SeekOrigin.Begin);
				Stream.CopyFrom(_picture, _picture.Length - _picture.Position);
				return;
			}

			// Filename specified
			using (FileStream Input = new FileStream(_fileName, FileMode.Open))
			{
				Input.Seek(Compensate, SeekOrigin.Begin);
				Stream.CopyFrom(Input, Input.Length - Input.Position);
			}
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			// 14 bytes of the DIB file header are part of the picture
			// but not of the MsoBLIPData so we must exclude them
			int Compensate = 0;
			switch (_pictureType)
			{
				case (int)XlsPictureType.ptWMF: Instance = 0x216; break;
				case (int)XlsPictureType.ptEMF: Instance = 0x3D4; break;
				case (int)XlsPictureType.ptJPEG: Instance = 0x46A; break;
				case (int)XlsPictureType.ptPNG: Instance = 0x6E0; break;
				case (int)XlsPictureType.ptDIB: Instance = 0x7A8; Compensate = 14; break;
				// NOTE:
				// PICT: I don't know why but I can't get working the
				// correct instance value.
			}

			// Calculate the correct size
			int ms = GetPictureSize();
			// Here the size in the header includes the 17 prefix bytes.
			XlsUtils.WriteMSOHeaderToByteArray((ushort)(0xF018 + _pictureType), Version, Instance, ms + 17, ByteArray, ref Position);

			// Write the 17 bytes preceding the picture data
			Array.Clear(ByteArray, Position, 17);
			Position = Position + 17;

			int Reads = 0;
			// Stream specified
			if ((_picture != null) && (_picture.Length > 0))
			{
				_picture.Seek(Compensate, SeekOrigin.Begin);
				Reads = _picture.Read(ByteArray, Position, (int)(_picture.Length - _picture.Position));
				Position = Position + Reads;
				return;
			}

			// Filename specified
			using (FileStream Input = new FileStream(_fileName, FileMode.Open))
			{
				Input.Seek(Compensate, SeekOrigin.Begin);
				Reads = Input.Read(ByteArray, Position, (int)(Input.Length - Input.Position));
			}
			Position = Position + Reads;
		}

		#endregion

		#region Properties.Public

		public override int Size
		{
			get { return this.GetPictureSize() + 17 + MSO_HEADER.ByteLength; }
		}

		public int PictureType
		{
			get { return _pictureType; }
		}

		#endregion
	}
}
