/*
 * Abstract base for drawing objects that carry a version and an instance number and write
 * themselves either to an XlsStream or into a byte array at a running position. Size is the full
 * length including the header, and DataSize is that length minus the MSO_HEADER size.
 */
using System;
using System.IO;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
    public abstract class MsoObject
    {
        // fields
        private ushort _version;
        private ushort _instance;

        // abstracts
        public abstract void Save(XlsStream Stream);
        public abstract void AssignToByteArray(byte[] ByteArray, ref int Position);
        public abstract int Size { get; }

        // ctor
        public MsoObject(ushort Version, ushort Instance)
        {
            _version = Version;
            _instance = Instance;
        }

        // properties
        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public ushort Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        public unsafe int DataSize => Size - sizeof(MSO_HEADER);
    }
}
