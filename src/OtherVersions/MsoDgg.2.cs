/*
 * Writes a drawing group record whose numbers depend on the picture count given at construction:
 * an MSO header built from 0xF006, followed by four uints and a CLUSTER_ID pair. Save and
 * AssignToByteArray fill the struct identically, one writing to an XlsStream and the other into a
 * byte array at Position, which it then advances by DataSize.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
    public class MsoDgg : MsoObject
    {
        // fields
        private int _picCount;
        public MsoDgg(ushort Version, ushort Instance, int PicCount) : base(Version, Instance)
        {
            _picCount = PicCount;
        }

        public override void Save(XlsStream Stream)
        {
            // new MSO_DGG() zeroes every field before the assignments below.
            MSO_DGG MSO_Dgg = new MSO_DGG();
            
            // write container
            MSO_Dgg.MaxShapeID     = (uint) (1024 + 1 + _picCount);
            MSO_Dgg.ClusterCount   = 2;
            MSO_Dgg.ShapesSaved    = (uint) (1 + _picCount);
            MSO_Dgg.DrawingsSaved  = 1;
            MSO_Dgg.ClusterID.DgID = 1;
            MSO_Dgg.ClusterID.ShapesUsed = (uint) (1 + _picCount);
            
            XlsUtils.WriteMSOHeader(0xF006, Version, Instance, DataSize, Stream);
            byte[] result = MSO_DGG.GetBytes(MSO_Dgg);
            Stream.Write(result, DataSize);
        }

        public override void AssignToByteArray(byte[] ByteArray, ref int Position)
        {
            MSO_DGG MSO_Dgg = new MSO_DGG();
            
            // write container
            MSO_Dgg.MaxShapeID     = (uint) (1024 + 1 + _picCount);
            MSO_Dgg.ClusterCount   = 2;
            MSO_Dgg.ShapesSaved    = (uint) (1 + _picCount);
            MSO_Dgg.DrawingsSaved  = 1;
            MSO_Dgg.ClusterID.DgID = 1;
            MSO_Dgg.ClusterID.ShapesUsed = (uint) (1 + _picCount);
            
            XlsUtils.WriteMSOHeaderToByteArray(0xF006, Version, Instance, DataSize, ByteArray, ref Position);
            byte[] result = MSO_DGG.GetBytes(MSO_Dgg);
            Array.Copy(result, 0, ByteArray, Position, DataSize);
            Position += DataSize;
        }
        /// <summary>
        /// Four uints plus the two-uint CLUSTER_ID make MSO_DGG 24 bytes, so DataSize is 24.
        /// </summary>
        public override unsafe int Size => sizeof(MSO_DGG) + sizeof(MSO_HEADER);
        private struct MSO_DGG
        {
            public uint MaxShapeID;
            public uint ClusterCount;
            public uint ShapesSaved;
            public uint DrawingsSaved;
            public CLUSTER_ID ClusterID;

            public static unsafe byte[] GetBytes(MSO_DGG Struct)
            {
                byte[] result = new byte[ByteLength];
                fixed (byte* fix_result = result)
                {
                    void* ptr = &Struct;
                    Marshal.Copy((IntPtr) ptr, result, 0, ByteLength);
                }
                return result;
            }
            
            public static unsafe int ByteLength => sizeof(MSO_DGG);
        }

        /// <summary>
        /// Nested by value inside MSO_DGG, so GetBytes copies its two uints along with the rest of
        /// the struct.
        /// </summary>
        private struct CLUSTER_ID
        {
            public uint DgID;
            public uint ShapesUsed;
        }
    }
}
