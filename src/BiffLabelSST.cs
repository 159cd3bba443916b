using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	Label SST methods for a cell 
	/// </summary>
	public class BiffLabelSST : BiffCell
	{
		private bool _disposed = false;
		private XlsSstEntry _SSTEntry;
		
		/// <summary>
		///	GetSSTEntry returns the wrapper entry for the SST.
		/// </summary>
		/// <param name="Section"></param>
		/// <param name="ID"></param>
		/// <param name="DataSize"></param>
		/// <param name="Data"></param>
		public BiffLabelSST( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
			// The constructor takes one reference on the shared string. Dispose and SetAsString
			// each release one.
			_SSTEntry = SSTList[SSTIndex];
			_SSTEntry.IncRef();
			// The entry clears _SSTEntry through this handler when it is destroyed, so later reads
			// of the string fail.
			_SSTEntry.Destroy = DestroySSTEntry;
		}

		protected override void Dispose( bool Disposing )
		{
			if ( !this._disposed ) 
			{
				try 
				{
					// release all managed resources
					if ( Disposing && _SSTEntry != null )
						_SSTEntry.DecRef();
					this._disposed = true;
				}
				finally 
				{
					// release all unmanaged object handles used by this instance
					base.Dispose( Disposing );
				}
			}
		}
		
		/// <summary>
		///	DestroySSTEntry implements de SstEntry destructor 
		/// </summary>
		/// <param name="Sender"></param>
		/// <param name="e"></param>
		private void DestroySSTEntry( object Sender, System.EventArgs e )
		{
			_SSTEntry = null;
		}

		/// <summary>
		/// Index into the shared string table: the 4 bytes at offset 6 of the LABELSST data, after
		/// the row, column and XF index.
		/// </summary>
		public int SSTIndex
		{
			get { return BitConverter.ToInt32( Data, 6 ); }
		}

		/// <summary>
		/// Writes the entry's place in the table just saved, which changes when entries are
		/// added or dropped.
		/// </summary>
		public override void Save( System.IO.Stream Stream )
		{
			BitConverter.GetBytes( _SSTEntry.TableIndex ).CopyTo( Data, 6 );
			base.Save( Stream );
		}

		/// <summary>
		///	LabelSST are always string values 
		/// </summary>
		/// <returns></returns>
		protected override BiffCellType GetCellType()
		{
			return BiffCellType.bctString;
		}
		
		/// <summary>
		///	As string 
		/// </summary>
		/// <returns></returns>
		protected override string GetAsString()
		{
			return _SSTEntry.Value.Value;
		}
		
		/// <summary>
		///	As string 
		/// </summary>
		/// <param name="Value"></param>
		protected override void SetAsString( string Value )
		{
			// The old entry is released only after the new one is taken, so rewriting the same
			// text does not drop its count to zero first.
			XlsSstEntry oldSSTEntry = _SSTEntry;
			
			_SSTEntry = SSTList[ SSTList.AddString( Value ) ];
			_SSTEntry.IncRef();

			if ( oldSSTEntry != null )
				oldSSTEntry.DecRef();
		}
		
		/// <summary>
		///	As object 
		/// </summary>
		/// <returns></returns>
		protected override object GetAsObject()
		{
			return GetAsString();
		}
		
		/// <summary>
		///	As object 
		/// </summary>
		/// <param name="Value"></param>
		protected override void SetAsObject( object Value )
		{
			// Non-string values make the cast throw.
			SetAsString( (string)Value ); 
		}
    }
}
