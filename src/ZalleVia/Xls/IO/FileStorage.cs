/*
 * Declares value structs that mirror COM storage types: a file time, a string-name block, a 64-bit
 * size and a storage statistics record. Each constructor only copies its arguments into the fields
 * of the same name. Nothing here allocates, frees or converts.
 */
using System;
using System.Runtime.InteropServices;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.IO
{
	/// <summary>
	/// Summary description for FILETIME.
	/// </summary>
	internal struct _FILETIME	//it is here because of NOTPRESERVABLE attribute for Storage methods
	{
		public uint dwLowDateTime;
		public uint dwHighDateTime;

		public _FILETIME(uint dwHighDateTime, uint dwLowDateTime)
		{
			this.dwHighDateTime = dwHighDateTime;
			this.dwLowDateTime = dwLowDateTime;
		}
	}

	/// <summary>
	/// ComConversionLoss marks that type detail was lost when the COM type was converted. rgString
	/// is a raw pointer whose target this struct neither owns nor frees.
	/// </summary>
	[ComConversionLoss]
	internal struct tagRemSNB	//just for passing parameters
	{
		[ComConversionLoss]
		public IntPtr rgString;

		public uint ulCntChar;
		public uint ulCntStr;

		public tagRemSNB(IntPtr rgString, uint ulCntChar, uint ulCntStr)
		{
			this.rgString = rgString;
			this.ulCntChar = ulCntChar;
			this.ulCntStr = ulCntStr;
		}
	}

	internal struct _ULARGE_INTEGER	//ditto
	{
		public ulong QuadPart;

		public _ULARGE_INTEGER(ulong QuadPart)
		{
			this.QuadPart = QuadPart;
		}
	}

	internal struct tagSTATSTG	//ditto
	{
		public _FILETIME atime;
		/// <summary>
		/// The size is wrapped in _ULARGE_INTEGER, an unsigned 64-bit value.
		/// </summary>
		public _ULARGE_INTEGER cbSize;
		public Guid clsid;
		public _FILETIME ctime;
		public uint grfLocksSupported;
		public uint grfMode;
		public uint grfStateBits;
		public _FILETIME mtime;
		public string pwcsName;
		public uint reserved;
		public uint Type;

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
