/*
 * Declares the COM interop types for structured storage. OLE_MODE supplies the grfMode bits that
 * the IStorage methods take as plain uint values. IStorage returns streams, sub-storages and an
 * IEnumSTATSTG enumerator. Both Stat and IEnumSTATSTG.Next describe elements by filling a
 * tagSTATSTG. Each interface is bound to its native object by GUID, and its member order defines
 * the vtable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Runtime.Versioning;

namespace ZalleVia.Xls.IO
{
    /// <summary>
    /// Specifies the access mode used to construct the IStorage object
    /// </summary>
    [Flags]
    public enum OLE_MODE:uint
    {
        /// <summary>
        /// STGM_DIRECT, STGM_READ and STGM_FAILIFTHERE are all 0, so they are what you get by
        /// leaving the bits out and cannot be detected with a bit test.
        /// </summary>
        STGM_DIRECT = 0x00000000,
        STGM_TRANSACTED = 0x00010000,
        STGM_SIMPLE = 0x08000000,
        
        STGM_READ = 0x00000000,
        STGM_WRITE = 0x00000001,
        STGM_READWRITE = 0x00000002,
        
        /// <summary>
        /// The share values are not single bits: DENY_READ 0x30 equals DENY_WRITE 0x20 | EXCLUSIVE
        /// 0x10, so testing a combined mode with HasFlag(STGM_SHARE_EXCLUSIVE) is also true for
        /// DENY_READ.
        /// </summary>
        STGM_SHARE_DENY_NONE = 0x00000040,
        STGM_SHARE_DENY_READ = 0x00000030,
        STGM_SHARE_DENY_WRITE = 0x00000020,
        STGM_SHARE_EXCLUSIVE = 0x00000010,
        
        STGM_PRIORITY = 0x00040000,
        STGM_DELETEONRELEASE = 0x04000000,
        STGM_NOSCRATCH = 0x00100000,
        
        STGM_CREATE = 0x00001000,
        STGM_CONVERT = 0x00020000,
        STGM_FAILIFTHERE = 0x00000000,
        STGM_NOSNAPSHOT =            0x00200000,
        STGM_DIRECT_SWMR =           0x00400000,
    }
    /// <summary>
    /// Field order, field types and Pack=4 have to match the native structure that Stat and
    /// IEnumSTATSTG.Next write into. Adding, removing or reordering a field shifts every later
    /// field and garbles the values read back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)] 
    internal struct tagSTATSTG
    {
        /// <summary>
        /// The name arrives as a pointer to a null-terminated UTF-16 string, which the marshaller
        /// turns into a managed string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwcsName;
        public uint type;
        public _ULARGE_INTEGER cbSize;
        public System.Runtime.InteropServices.ComTypes.FILETIME mtime;
        public System.Runtime.InteropServices.ComTypes.FILETIME ctime;
        public System.Runtime.InteropServices.ComTypes.FILETIME atime;
        public uint grfMode;
        public uint grfLocksSupported;
        public System.Guid clsid;
        public uint grfStateBits;
        public uint reserved;  
    }

    /// <summary>
    /// Passed by ref as the exclusion argument of OpenStorage and CopyTo, so its sequential, Pack=4
    /// layout is exactly what the native side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    internal struct tagRemSNB
    {
        internal uint ulCntStr;
        internal uint ulCntChar;
        internal ushort rgString;
    }

    /// <summary>
    /// Methods map to vtable slots in declaration order after the three IUnknown slots. Inserting,
    /// removing or reordering a member makes every later call reach the wrong native function.
    /// </summary>
    [Guid("0000000b-0000-0000-c000-000000000046")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComConversionLoss()]
    interface IStorage
    {
        /// <summary>
        /// grfMode takes OLE_MODE values cast to uint, and the stream comes back through ppstm.
        /// </summary>
        int CreateStream([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint grfMode, [In] uint reserved1, [In] uint reserved2, out  System.Runtime.InteropServices.UCOMIStream ppstm);
        int OpenStream([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] IntPtr reserved1, [In] uint grfMode, [In] uint reserved2, out System.Runtime.InteropServices.UCOMIStream ppstm);
        int CreateStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint grfMode, [In] uint reserved1, [In] uint reserved2, [Out, MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);
        /// <summary>
        /// pstgPriority may be omitted, but snbExclude is passed by ref, so a tagRemSNB value must
        /// always be supplied.
        /// </summary>
        int OpenStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.Interface), Optional()] IStorage pstgPriority, [In] uint grfMode, [In] ref tagRemSNB snbExclude, [In] uint reserved, [Out, MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);
        int CopyTo([In] uint ciidExclude, [In, MarshalAs(UnmanagedType.LPArray)] ref Guid rgiidExclude, [In] ref tagRemSNB snbExclude, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgDest);
        int MoveElementTo([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgDest, [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, [In] uint grfFlags);
        int Commit([In] uint grfCommitFlags);
        int Revert();
        /// <summary>
        /// The enumerator returned here yields one tagSTATSTG per element through its Next method.
        /// </summary>
        int EnumElements([In] uint reserved1, [In] IntPtr reserved2, [In] uint reserved3, [MarshalAs(UnmanagedType.Interface)] out IEnumSTATSTG ppenum);
        int DestroyElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
        int RenameElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
        int SetElementTimes([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] ref _FILETIME pctime, [In] ref _FILETIME patime, [In] ref _FILETIME pmtime);
        int SetClass([In] ref Guid clsid);
        int SetStateBits([In] uint grfStateBits, [In] uint grfMask);
        int Stat(out tagSTATSTG pstatstg, [In] uint grfStatFlag);
    }

    
    /// <summary>
    /// As with IStorage, the methods must stay in vtable order for this GUID: Next, Skip, Reset,
    /// Clone. RemoteNext has no slot of its own in the local vtable, so it comes after them.
    /// </summary>
    [Guid("0000000d-0000-0000-c000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    interface IEnumSTATSTG
    {
        /// <summary>
        /// rgelt is a single struct rather than an array, so each call receives at most one element
        /// description, and pceltFetched reports how many were filled.
        /// </summary>
        int Next([In] uint celt, out tagSTATSTG rgelt, out uint pceltFetched);
        int Skip([In] uint celt);
        int Reset();
        int Clone(out IEnumSTATSTG ppenum);
        int RemoteNext([In] uint celt, out tagSTATSTG rgelt, out uint pceltFetched);
    }
}
