using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	Default col size set for the worksheet 
	/// </summary>
	public class BiffDefColWidth : BiffRecord
	{
		/// <summary>
		///	Constructor for the worksheet 
		/// </summary>
		/// <param name="Section"></param>
		/// <param name="ID"></param>
		/// <param name="DataSize"></param>
		/// <param name="Data"></param>
		public BiffDefColWidth( XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base( Section, ID, DataSize, Data ){}

		public ushort Width
		{
			// The first two bytes of the record hold the default width.
			get { return XlsUtils.GetUInt16( Data, 0 ); }
		}
	}
}
