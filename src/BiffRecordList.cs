/*
 * Ordered list of records that saves them in sequence and reports their combined size.
 */
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffRecordList : XlsList
	{
		#region Constructors.Public

		public BiffRecordList(XlsWorkbook Workbook) : base(Workbook)
		{ }

		#endregion

		#region Methods.Virtual

		/// <summary>
		/// Sums each record's TotalSize; it is virtual so that derived lists can count differently.
		/// </summary>
		protected virtual int GetTotalSize()
		{
			int Result = 0;
			for (int I = 0; I < Count; I++)
			{
				Result += this[I].TotalSize;
			}
			return Result;
		}

		#endregion

		#region Methods.Public

		public int Add(BiffRecord Item)
		{
			return base.Add(Item);
		}

		public void Insert(int Index, BiffRecord Item)
		{
			base.Insert(Index, Item);
		}

		/// <summary>
		/// Writes records in list order and skips null entries, so the order of Add and Insert
		/// calls becomes the order in the file.
		/// </summary>
		public void Save(XlsStream Stream)
		{
			foreach (BiffRecord Record in this)
			{
				if (Record != null)
				{
					Record.Save(Stream);
				}
			}
		}

		#endregion

		#region Properties.Indexed

		public BiffRecord this[int Index]
		{
			get { return base[Index] as BiffRecord; }
			set { base[Index] = value; }
		}

		#endregion

		#region Properties.Public

		public int TotalSize
		{
			get { return GetTotalSize(); }
		}

		#endregion
	}
}
