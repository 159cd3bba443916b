/*
 * Writes an Office drawing-group record whose counts all come from the picture count given to the
 * constructor. Save and AssignToByteArray each fill MSO_DGG with the same derived values. They
 * then write the record header and DataSize bytes of the struct's raw memory, which GetBytes
 * copies out. Save writes to the stream, and AssignToByteArray writes into the caller's array and
 * then moves Position on.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	public class MsoDgg : MsoObject
	{
		/// <summary>
		/// A C# struct is laid out sequentially by default, so the four uints plus the embedded
		/// CLUSTER_ID give 24 bytes in declaration order.
		/// </summary>
		private struct MSO_DGG
		{
			public uint MaxShapeID;
			public uint ClusterCount;
			public uint ShapesSaved;
			public uint DrawingsSaved;

			public CLUSTER_ID ClusterID;

			public static byte[] GetBytes(MSO_DGG Struct)
			{
				byte[] Bytes = new byte[ByteLength];

				unsafe
				{
					fixed(byte *ptr = Bytes)
					{
						IntPtr StructPtr = new IntPtr(&Struct);
						
						Marshal.Copy(StructPtr, Bytes, 0, ByteLength);
					}
				}

				return Bytes;
			}

			public static int ByteLength
			{
				get { return Marshal.SizeOf(typeof(MSO_DGG)); }
			}
		}

		private struct CLUSTER_ID
		{
			public uint DgID;
			public uint ShapesUsed;
		}

		/// <summary>
		/// Every count written by Save and AssignToByteArray is derived from _picCount.
		/// </summary>
		private int _picCount;

		public MsoDgg(ushort Version, ushort Instance, int PicCount)
			: base(Version, Instance)
		{
			_picCount = PicCount;
		}

		public override void Save(XlsStream Stream)
		{
			MSO_DGG s = new MSO_DGG();

			// For example, a _picCount of 3 gives MaxShapeID 1028, ShapesSaved 4 and ShapesUsed 4.
			s.MaxShapeID = (uint)(1024 + 1 + _picCount);
			s.ClusterCount = 2;
			s.ShapesSaved =(uint) (_picCount + 1);
			s.DrawingsSaved = 1;
			s.ClusterID.DgID = 1;
			s.ClusterID.ShapesUsed =(uint) (_picCount + 1);
			
			XlsUtils.WriteMSOHeader((ushort)MSORecordIDs.MsofbtDgg, Version, Instance, 
				this.DataSize, Stream);

			byte[] b = MSO_DGG.GetBytes(s);

			Stream.Write(b, this.DataSize);
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			MSO_DGG s = new MSO_DGG();

			// These values must stay the same as those set in Save so that both outputs agree.
			s.MaxShapeID = (uint)(1024 + 1 + _picCount);
			s.ClusterCount = 2;
			s.ShapesSaved = (uint)(_picCount + 1);
			s.DrawingsSaved = 1;
			s.ClusterID.DgID = 1;
			s.ClusterID.ShapesUsed = (uint)(_picCount + 1);

			XlsUtils.WriteMSOHeaderToByteArray((ushort)MSORecordIDs.MsofbtDgg, Version, Instance, 
				this.DataSize, ByteArray, ref Position);

			byte[] b = MSO_DGG.GetBytes(s);
			Array.Copy(b, 0, ByteArray, Position, this.DataSize);

			Position += this.DataSize;
		}

		public override int Size
		{
			get 
			{ 
				return MSO_DGG.ByteLength + MSO_HEADER.ByteLength; 
			}
		}
	}
}
