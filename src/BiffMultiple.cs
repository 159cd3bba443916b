/*
 * Abstract record base that requires subclasses to expose a BiffCell through Cell and a bool
 * through EOF. It adds no logic beyond a protected _col field for them.
 */
namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffMultiple.
	/// </summary>
	public abstract class BiffMultiple : BiffRecord
	{
		//**************
		//		CONSTRUCTORS
		//**************	
		public BiffMultiple(XlsSection Section, ushort ID, ushort DataSize, byte[] Data):
			base(Section, ID, DataSize, Data)
		{
		}

		protected int _col;
		
		#region Public properties

		public abstract bool EOF
		{
			get;
		}

		public abstract BiffCell Cell
		{
			get;
		}

		#endregion Public properties
	}
}
