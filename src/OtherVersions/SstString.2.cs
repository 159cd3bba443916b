/*
 * Plain holder for a string value with an ID and a reference count. Value starts empty, both
 * integers start at 0, and no setter checks its input.
 */
using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for SSTString.
	/// </summary>
	public class SstString
	{
		private int _ID;
		private int _RefCount;
		private String _Value = string.Empty;

		public SstString()
		{
		}
	
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		public String Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
			}
		}

		public int RefCount
		{
			get
			{
				return _RefCount;
			}
			set
			{
				_RefCount = value;
			}
		}
	}
}
