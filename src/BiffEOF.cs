namespace ZalleVia.Xls.File
{
	/// <summary>
	///	Biff End Of File Section (EOF) that manage the way to return from the ServeLoop 
	/// </summary>
	public class BiffEOF : BiffRecord
	{
		public BiffEOF( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
	}
}
