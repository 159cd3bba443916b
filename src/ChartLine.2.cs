namespace ZalleVia.Xls.File
{
	/// <summary>
	///	ChartLine overrides BiffRecord with speciffic chart methods 
	/// </summary>
	public class ChartLine : BiffRecord
	{ 
		public ChartLine( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
	}
}
