namespace ZalleVia.Xls.File
{
	/// <summary>
	///	ChartDataFormat overrides BiffRecord with speciffic chart methods 
	/// </summary>
	public class ChartDataFormat : BiffRecord
	{ 
		public ChartDataFormat( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
	}
}
