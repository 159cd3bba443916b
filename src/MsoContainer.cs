/*
 * An OfficeArt container record (version 0xF): the record header followed by its child records.
 * The header length is the size of the children plus AddSize, the bytes of records that belong
 * to the container but are written later in following MSODRAWING records. Size counts only what
 * this object writes itself: the header and the children.
 */
using System;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	public class MsoContainer : MsoObject
	{
		private ushort _fbt;
		private int _addSize;
		private MsoList _children = new MsoList();

		public MsoContainer(ushort FBT, ushort Version, ushort Instance)
			: base(Version, Instance)
		{
			_fbt = FBT;
		}

		public override void Save(XlsStream Stream)
		{
			XlsUtils.WriteMSOHeader(_fbt, Version, Instance, DataSize + _addSize, Stream);
			foreach (MsoObject Child in _children)
			{
				Child.Save(Stream);
			}
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			XlsUtils.WriteMSOHeaderToByteArray(_fbt, Version, Instance, DataSize + _addSize, ByteArray, ref Position);
			foreach (MsoObject Child in _children)
			{
				Child.AssignToByteArray(ByteArray, ref Position);
			}
		}

		public override unsafe int Size
		{
			get
			{
				int Result = sizeof(MSO_HEADER);
				foreach (MsoObject Child in _children)
				{
					Result += Child.Size;
				}
				return Result;
			}
		}

		/// <summary>
		/// Bytes added to the header length for records written after this one.
		/// </summary>
		public int AddSize
		{
			get { return _addSize; }
			set { _addSize = value; }
		}

		public MsoList Children
		{
			get { return _children; }
		}
	}
}
