/*
 * A typed cell list that marks itself unsorted on every change and removes a cell when that cell
 * raises its Destroy event.
 */
using System;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffCellList : BiffColRowList
	{
		#region Variables.Private

		private bool _sorted;

		#endregion

		#region Constructors.Public

		public BiffCellList(XlsWorkbook Workbook) : base(Workbook)
		{ }

		#endregion

		#region Methods

		protected virtual void SetMinAndMaxCells(BiffCell Item)
		{ }

		protected virtual void SetColRowNumber(BiffCell Item)
		{ }

		#endregion

		#region Methods.Private

		/// <summary>
		/// Removes the first entry that is the same object as the sender. Leaving the loop right
		/// after Remove stops the enumeration from going on over a changed list.
		/// </summary>
		private void DestroyItem(object Sender, System.EventArgs e)
		{
			if (Sender is BiffCell)
			{
				foreach (BiffCell Item in this)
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
		/// Wires the cell's Destroy handler to this list and calls the min-and-max hook on every
		/// add. The row and column number hook runs only for the first cell. Both hooks are empty
		/// here and exist for subclasses.
		/// </summary>
		public int Add(BiffCell Item)
		{
			_sorted = false;
			int Result = base.Add(Item);
			Item.Destroy = new EventHandler(this.DestroyItem);
			this.SetMinAndMaxCells(Item);
			if (this.Count == 1)
				this.SetColRowNumber(Item);
			return Result;
		}

		/// <summary>
		/// Unlike Add, Insert calls neither hook.
		/// </summary>
		public void Insert(int Index, BiffCell Item)
		{
			_sorted = false;
			base.Insert(Index, Item);
			Item.Destroy = new EventHandler(this.DestroyItem);
		}

		#endregion

		#region Properties.Protected

		protected bool Sorted
		{
			get { return _sorted; }
			set { _sorted = value; }
		}

		#endregion

		#region Properties.Indexed

		public new BiffCell this[int Index]
		{
			get { return (base[Index] as BiffCell); }
			set { base[Index] = value; }
		}

		#endregion
	}
}
