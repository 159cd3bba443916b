/*
 * Writes a fixed drawing record: an MSO header built from 0xF008, Version, Instance and DataSize,
 * followed by two 32-bit values, a shape count of 2 and a current shape ID of 1025. Save sends it
 * to an XlsStream, while AssignToByteArray copies the same bytes into a caller's array and
 * advances Position, so both must set the same field values.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
    public class MsoDg : MsoObject
    {
        // ctor
        public MsoDg(ushort Version, ushort Instance) : base(Version, Instance)
        {
        }

        public override void Save(XlsStream Stream)
        {
            MSO_DG MSO_Dg;
            
            // write container
            MSO_Dg.ShapeCount   = 2;
            MSO_Dg.CurrShapeID  = 1024 + 1; // 1024 + n
            
            XlsUtils.WriteMSOHeader(0xF008, Version, Instance, DataSize, Stream);
            byte[] result = MSO_DG.GetBytes(MSO_Dg);
            Stream.Write(result, DataSize);
        }
        
        public override void AssignToByteArray(byte[] ByteArray, ref int Position)
        {
            MSO_DG MSO_Dg;
            
            // write container
            MSO_Dg.ShapeCount   = 2;
            MSO_Dg.CurrShapeID  = 1024 + 1; // 1024 + n
            
            XlsUtils.WriteMSOHeaderToByteArray(0xF008, Version, Instance, DataSize, ByteArray, ref Position);
            byte[] result = MSO_DG.GetBytes(MSO_Dg);
            Array.Copy(result, 0, ByteArray, Position, DataSize);
            Position += DataSize;
        }
        
        /// <summary>
        /// MSO_DG holds two uints, so DataSize works out to 8 bytes, the exact length copied from
        /// GetBytes.
        /// </summary>
        public override unsafe int Size => sizeof(MSO_DG) + sizeof(MSO_HEADER);
        // structs
        private struct MSO_DG
        {
            public uint ShapeCount;
            public uint CurrShapeID;        

            /// <summary>
            /// Copies the struct's raw memory, fields in declaration order, into a new array of
            /// ByteLength bytes; Struct is a by-value copy, so its address stays valid during the
            /// copy.
            /// </summary>
            public static unsafe byte[] GetBytes(MSO_DG Struct)
            {
                byte[] result = new byte[ByteLength];
                fixed (byte* fix_result = result)
                {
                    void* ptr = &Struct;
                    Marshal.Copy((IntPtr) ptr, result, 0, ByteLength);
                }
                return result;
            }
            
            public static unsafe int ByteLength => sizeof(MSO_DG);
        }
    }
}
