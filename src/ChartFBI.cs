namespace ZalleVia.Xls.File
{
	/// <summary>
	///	ChartFBI overrides BiffRecord with specific chart methods 
	/// </summary>
	public class ChartFBI : BiffRecord
	{
		public ChartFBI( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
	}
}
