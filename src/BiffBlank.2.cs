namespace ZalleVia.Xls.File
{
	/// <summary>
	///	Blank cell 
	/// </summary>
	public class BiffBlank : BiffCell
	{
		public BiffBlank( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
    }
}
