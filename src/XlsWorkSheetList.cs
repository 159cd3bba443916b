/*
 * List of worksheets that saves them in order and lets a sheet remove itself through its Destroy
 * event.
 */
using System;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class XlsWorkSheetList : XlsList
	{
		#region Constructors.Public

		public XlsWorkSheetList(XlsWorkbook Workbook) : base(Workbook)
		{ }

		#endregion

		#region Methods.Private

		/// <summary>
		/// Removes the first entry that is the same object as the sender, then stops the loop at
		/// once.
		/// </summary>
		private void DestroyItem(object Sender, System.EventArgs e)
		{
			if (Sender is XlsWorkSheet)
			{
				foreach (XlsWorkSheet Item in this)
				{
					if (Item == Sender)
					{
						this.Remove(Item);
						break;
					}
				}
			}
		}

		#endregion

		#region Methods.Public

		/// <summary>
		/// Only Add wires the Destroy handler; Insert does not.
		/// </summary>
		public int Add(XlsWorkSheet Item)
		{
			int Result = base.Add(Item);
			this[Result].Destroy = new EventHandler(this.DestroyItem);
			return Result;
		}

		public void Insert(int Index, XlsWorkSheet Item)
		{
			base.Insert(Index, Item);
		}

		/// <summary>
		/// Linear scan comparing names case-sensitively; it returns the first matching index, or -1
		/// when none matches.
		/// </summary>
		public int IndexOfName(string Name)
		{
			int Result = -1;
			for (int I = 0; I < Count; I++)
			{
				if (string.Compare(Name, this[I].Name) == 0)
				{
					Result = I;
					break;
				}
			}
			return Result;
		}

		#endregion

		#region Methods.Public

		public void Save(XlsStream Stream)
		{
			foreach (XlsWorkSheet Sheet in this)
			{
				Sheet.Save(Stream);
			}
		}

		#endregion

		#region Properties.Indexed

		public XlsWorkSheet this[int Index]
		{
			get { return base[Index] as XlsWorkSheet; }
			set { base[Index] = value; }
		}

		#endregion
	}
}
