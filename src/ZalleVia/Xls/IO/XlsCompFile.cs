/*
 * Declares value types shaped like the structures exchanged with COM structured storage: a file
 * time split into two halves, a remoted string-name block, an unsigned 64-bit integer and the
 * element statistics record. They only hold fields, each set directly by its constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.File;

namespace ZalleVia.Xls.IO
{
    internal struct _FILETIME
    {
        
        public uint dwHighDateTime; public uint dwLowDateTime;
        public _FILETIME(uint dwHighDateTime, uint dwLowDateTime)
        {
            this.dwHighDateTime = dwHighDateTime;
            this.dwLowDateTime = dwLowDateTime;
        }
    }

    /// <summary>
    /// ComConversionLoss marks types whose type-library information was only partly carried over;
    /// here rgString is kept as a bare IntPtr.
    /// </summary>
    [ComConversionLoss]
    internal struct tagRemSNB
    {

        [ComConversionLoss]
        public IntPtr rgString; public uint ulCntChar; public uint ulCntStr;
        public tagRemSNB(IntPtr rgString, uint ulCntChar, uint ulCntStr)
        {
            this.rgString = rgString;
            this.ulCntChar = ulCntChar;
            this.ulCntStr = ulCntStr;
        }
    }

    internal struct _ULARGE_INTEGER
    {
        
        public ulong QuadPart;
        public _ULARGE_INTEGER(ulong QuadPart)
        {
            this.QuadPart = QuadPart;
        }
    }

    /// <summary>
    /// Mirrors the storage element description, carrying the name, Type, a 64-bit cbSize, three
    /// _FILETIME stamps and the mode, lock, state and class fields, all copied as given by the
    /// constructor.
    /// </summary>
    internal struct tagSTATSTG
    {
        public _FILETIME atime; public _ULARGE_INTEGER cbSize;
        public Guid clsid; public _FILETIME ctime; public uint grfLocksSupported;
        public uint grfMode; public uint grfStateBits; public _FILETIME mtime;
        public string pwcsName; public uint reserved; public uint Type;
        public tagSTATSTG(_FILETIME atime, _ULARGE_INTEGER cbSize, Guid clsid, _FILETIME ctime, uint grfLocksSupported, uint grfMode, uint grfStateBits, _FILETIME mtime, string pwcsName, uint reserved, uint Type)
        {
            this.atime = atime;
            this.cbSize = cbSize;
            this.clsid = clsid;
            this.ctime = ctime;
            this.grfLocksSupported = grfLocksSupported;
            this.grfMode = grfMode;
            this.grfStateBits = grfStateBits;
            this.mtime = mtime;
            this.pwcsName = pwcsName;
            this.reserved = reserved;
            this.Type = Type;
        }
    }
}
