namespace ZalleVia.Xls.File
{
	/// <summary>
	///	Chart3d overrides BiffRecord with specific chart methods 
	/// </summary>
	public class Chart3d : BiffRecord
	{ 
		public Chart3d( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
		}
	}
}
