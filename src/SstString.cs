/*
 * Single shared string entry holding its text, a reference count and its ID. SstStringList.Find
 * returns that ID for a match.
 */
namespace ZalleVia.Xls.File
{
	public class SstString
	{
		#region Variables.Private

		private int _ID;
		private int _refCount;
		private string _value = string.Empty;

		#endregion

		#region Constructors.Public

		public SstString()
		{ }

		#endregion

		#region Properties.Public

		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public int RefCount
		{
			get { return _refCount; }
			set { _refCount = value; }
		}

		#endregion
	}
}
