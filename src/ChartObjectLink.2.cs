namespace ZalleVia.Xls.File
{
	/// <summary>
	///	ChartObjectLink overrides BiffRecord with speciffic chart methods 
	/// </summary>
	public class ChartObjectLink : BiffRecord 
	{ 
		public ChartObjectLink( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
	}
}
