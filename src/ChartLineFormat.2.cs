namespace ZalleVia.Xls.File
{
	/// <summary>
	///	ChartLineFormat overrides BiffRecord with speciffic chart methods 
	/// </summary>
	public class ChartLineFormat : BiffRecord
	{ 
		public ChartLineFormat( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
	}
}
