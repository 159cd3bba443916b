using System;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	An abstract class with methods for the more specific biff cell records types. Each method is a proper reference to a xls record 
	/// </summary>
	public class BiffCell : BiffColRow
	{
		private XlsWorkSheet _workSheet;
		
		/// <summary>
		///	Constructor for write mode 
		/// </summary>
		public BiffCell( XlsSection Section, ushort ID, ushort DataSize, byte[] Data ) : base( Section, ID, DataSize, Data )
		{
			// _workSheet stays null for cells that belong to a section that is not a worksheet.
			if ( Section is XlsWorkSheet ) 
			{
				_workSheet = Section as XlsWorkSheet;
			} 
			else 
			{
				_workSheet = null;
			}
		}

		/// <summary>
		///	Get the type of the cell 
		/// </summary>
		/// <returns></returns>
		protected virtual BiffCellType GetCellType()
		{
			return BiffCellType.bctUnknown;
		}

		/// <summary>
		///	Virtual properties referenced in the Properties section 
		/// </summary>
		/// <returns></returns>
		protected virtual bool GetIsFormula()
		{
			return false;
		}

		/// <summary>
		///	Read a cell value of type string 
		/// </summary>
		/// <returns></returns>
		protected virtual string GetAsString()
		{
			return String.Empty;
		}

		/// <summary>
		///	Write a cell value of type string 
		/// </summary>
		/// <param name="Value"></param>
		protected virtual void SetAsString( string Value )
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "String") );
		}

		/// <summary>
		///	Read a cell value of type boolean 
		/// </summary>
		/// <returns></returns>
		protected virtual bool GetAsBoolean() 
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "Boolean") );
		}

		/// <summary>
		///	Write a cell value of type boolean 
		/// </summary>
		/// <param name="Value"></param>
		protected virtual void SetAsBoolean( bool Value )
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "Boolean") );
		}

		/// <summary>
		///	Read a cell value of type double
		/// </summary>
		/// <returns></returns>
		protected virtual double GetAsFloat()
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "Float") );
		}

		/// <summary>
		///	Write a cell value of type double 
		/// </summary>
		/// <param name="Value"></param>
		protected virtual void SetAsFloat( double Value )
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "Float") );
		}

		/// <summary>
		///	Read a cell value of type datetime 
		/// </summary>
		/// <returns></returns>
		protected virtual DateTime GetAsDateTime()
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "DateTime") );
		}

		/// <summary>
		///	Write a cell value of type datetime 
		/// </summary>
		/// <param name="Value"></param>
		protected virtual void SetAsDateTime( DateTime Value )
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "DateTime" ) );
		}

		/// <summary>
		///	Read a cell value of type object 
		/// </summary>
		protected virtual object GetAsObject()
		{
			return null;
		}

		/// <summary>
		///	Write a cell value of type object 
		/// </summary>
		/// <param name="Value"></param>
		protected virtual void SetAsObject( object Value )
		{
			throw new System.Exception( String.Format( LngRes.GetResourceManager().GetString("sCellAccessError"), CellName, "Object") );
		}

		/// <summary>
		///	The worksheet that holds the cell 
		/// </summary>
		public XlsWorkSheet WorkSheet
		{
			get { return _workSheet; }
		}
		
		/// <summary>
		///	Get the XF index for the cell 
		/// </summary>
		public ushort XFIndex
		{
			get 
			{
				// Bytes 4-5 of the cell data hold the XF index, after the row and column.
				return XlsUtils.GetUInt16( Data, 4 );
			}
			set 
			{
				XlsUtils.SetUInt16( Data, 4, value );
			}
		}

		/// <summary>
		///	See XLSStructure.pdf for more information 
		/// </summary>
		public ushort FormatIndex
		{
			get 
			{
				// The format comes from the workbook's XF list, so XFIndex must be within its
				// range.
				return Section.Workbook.Globals.XFList[XFIndex].FormatIndex;
			}
		}

		/// <summary>
		///	Get the type of the cell, see BiffCellType 
		/// </summary>
		public BiffCellType CellType
		{
			get 
			{ 
				return GetCellType(); 
			}
		}

		/// <summary>
		///	Determine if the cell contains a formula or normal data 
		/// </summary>
		public bool IsFormula 
		{ 
			get 
			{ 
				return GetIsFormula(); 
			} 
		}
		
		/// <summary>
		///	See BiffCellType type 
		/// </summary>
		public bool IsString 
		{
			get 
			{
				return (CellType == BiffCellType.bctString);
			}
		}
		
		/// <summary>
		///	See BiffCellType type 
		/// </summary>
		public bool IsBoolean 
		{
			get {
				return (CellType == BiffCellType.bctBoolean);
			}
		}
		
		/// <summary>
		///	See BiffCellType type 
		/// </summary>
		public bool IsFloat 
		{
			get
			{
				return (CellType == BiffCellType.bctNumeric);
			}
		}
		
		/// <summary>
		///	See BiffCellType type 
		/// </summary>
		public bool IsDateTime 
		{
			get 
			{
				return (CellType == BiffCellType.bctDateTime);
			}
		}
		
		/// <summary>
		///	TRUE if the data contains information only about the date
		/// </summary>
		public bool IsDateOnly
		{
			get 
			{
				// Other cell types return false without reading AsDateTime, which would throw for
				// them.
				return CellType != BiffCellType.bctDateTime ? false : AsDateTime.Hour == 0 && AsDateTime.Minute == 0 && AsDateTime.Second == 0 && AsDateTime.Millisecond == 0;
			}
		}
		
		/// <summary>
		///	TRUE if the data contains information only about the time
		/// </summary>
		public bool IsTimeOnly
		{
			get 
			{
				// A time alone is a day serial below 1, which falls on the serial's day 0.
				return CellType != BiffCellType.bctDateTime ? false : AsDateTime.Date == DateTime.FromOADate(0);
			}
		}
		
		/// <summary>
		///	Unknown object 
		/// </summary>
		public bool IsObject 
		{
			get 
			{
				return (CellType == BiffCellType.bctUnknown);
			}
		}
		
		/// <summary>
		///	As string 
		/// </summary>
		public string AsString 
		{
			get 
			{
				return GetAsString();
			}
			set 
			{
				SetAsString(value);
			}
		}
		
		/// <summary>
		///	As boolean 
		/// </summary>
		public bool AsBoolean 
		{
			get 
			{
				return GetAsBoolean();
			}
			set 
			{
				SetAsBoolean(value);
			}
		}
		
		/// <summary>
		///	As float 
		/// </summary>
		public double AsFloat 
		{
			get 
			{
				return GetAsFloat();
			}
			set 
			{
				SetAsFloat(value);
			}
		}
		
		/// <summary>
		///	As DateTime 
		/// </summary>
		public DateTime AsDateTime 
		{
			get 
			{
				return GetAsDateTime();
			}
			set 
			{
				SetAsDateTime(value);
			}
		}
		
		/// <summary>
		///	As object 
		/// </summary>
		public object AsObject 
		{
			get 
			{
				return GetAsObject();
			}
			set 
			{
				SetAsObject(value);
			}
		}
		
		/// <summary>
		///	As Value 
		/// </summary>
		public object Value 
		{
			get 
			{
				return GetAsObject();
			}
			set 
			{
				SetAsObject(value);
			}
		}
		
		/// <summary>
		///	Determine the string name of the cell according the column and row it belongs to. 
		///  e.g. A1 for Col=0 and Row=0
		/// </summary>
		public string CellName
		{		
			get 
			{
				// For example, Col 0 and Row 0 give A1.
				return 	XlsUtils.Col2Letter( Col + 1 ) + XlsUtils.Row2Number( Row + 1 );
			}
		}
	}
}
