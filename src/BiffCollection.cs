using System;
using System.IO;
using System.Collections;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Untyped list keyed to a workbook; First and Last throw on an empty list.
    /// </summary>
    public class XlsList : IEnumerable
    {
        // fields
        private XlsWorkbook _workbook;
        private ArrayList _xlsList = new ArrayList();

        // ctor
        public XlsList(XlsWorkbook Workbook)
        {
            _workbook = Workbook;
        }

        // IEnumerable impl
        public IEnumerator GetEnumerator()
        {
            return this._xlsList.GetEnumerator();
        }

        // methods
        public int Add(object Item)
        {
            return this._xlsList.Add(Item);
        }

        public void Delete(int Index)
        {
            this._xlsList.RemoveAt(Index);
        }

        public object First()
        {
            return this[0];
        }

        public int IndexOf(object Item)
        {
            return this._xlsList.IndexOf(Item);
        }

        public void Insert(int Index, object Item)
        {
            this._xlsList.Insert(Index, Item);
        }

        public object Last()
        {
            return this[this._xlsList.Count - 1];
        }

        /// <summary>
        /// Returns the index before removal, or -1 when not found.
        /// </summary>
        public int Remove(object Item)
        {
            int result = this.IndexOf(Item);
            this._xlsList.Remove(Item);
            return result;
        }

        public void Clear()
        {
            this._xlsList.Clear();
        }

        public void Sort()
        {
            this._xlsList.Sort();
        }

        public void Sort(IComparer Comparer)
        {
            this._xlsList.Sort(Comparer);
        }

        // properties
        public int Count => this._xlsList.Count;

        public object this[int Index]
        {
            get => this._xlsList[Index];
            set => this._xlsList[Index] = value;
        }

        public XlsWorkbook Workbook => _workbook;
    }

    public class BiffRecordList : XlsList
    {
        // ctor
        public BiffRecordList(XlsWorkbook Workbook) : base(Workbook) { }

        // virtual methods
        protected virtual int GetTotalSize()
        {
            int result = 0;
            for (int i = 0; i < this.Count; i++ ) result += this[i].TotalSize;
            return result;
        }

        // public methods
        new public int Add(BiffRecord Item)
        {
            return base.Add(Item);
        }

        new public void Insert(int Index, BiffRecord Item)
        {
            base.Insert(Index, Item);
        }

        public void Save(XlsStream Stream)
        {
            foreach (BiffRecord item in this)
                if (item != null) item.Save(Stream);
        }

        // properties
        new public BiffRecord this[int Index]
        {
            get => base[Index] as BiffRecord;
            set => base[Index] = value;
        }

        public int TotalSize => GetTotalSize();
    }

    /// <summary>
    /// Shared formula list kept sorted by Key for binary search; any add or insert marks it
    /// unsorted.
    /// </summary>
    public class BiffShrFmlaList : BiffRecordList
    {
        // fields
        private bool _sorted;

        // ctor
        public BiffShrFmlaList(XlsWorkbook Workbook) : base(Workbook)
        {
        }

        // internal classes
        class CompareFormulaKey : IComparer
        {
            int IComparer.Compare(object Item1, Object Item2)
            {
                if ((Item1 as BiffShrFmla).Key < (Item2 as BiffShrFmla).Key) return -1;
                else if ((Item1 as BiffShrFmla).Key > (Item2 as BiffShrFmla).Key) return 1;
                else return 0;
            }
        }

        // methods
        public int Add(BiffShrFmla Item)
        {
            _sorted = false;
            return base.Add(Item);
        }

        public void Insert(int Index, BiffShrFmla Item)
        {
            _sorted = false;
            base.Insert(Index, Item);            
        }
        
        /// <summary>
        /// Binary search; on a match Index is the first entry with that Key, else the position
        /// where it would be inserted.
        /// </summary>
        public bool Find(uint Key, ref int Index)
        {
            if (!_sorted) this.Sort();
            bool result = false;
            int lo = 0;
            int hi = Count - 1;
            int cmp = 0;
            while (lo <= hi)
            {
                int I = (lo + hi) >> 1;
                if (this[I].Key < Key) cmp = -1;
                else if (this[I].Key > Key) cmp = 1;
                else cmp = 0;

                if (cmp < 0) lo = I + 1;
                else
                {
                    // On a match, hi still moves left so the search ends on the leftmost
                    // duplicate.
                    hi = I - 1;
                    if (cmp == 0)
                    {
                        result = true;
                        lo = I;
                    }
                }
            }
            Index = lo;
            return result;
        }

        new public void Sort()
        {
            Sort(new CompareFormulaKey());
            _sorted = true;
        }

        // properties
        new public BiffShrFmla this[int Index]
        {
            get => base[Index] as BiffShrFmla;
            set => base[Index] = value;
        }
    }
    
    // selection
    public class BiffSelection : BiffRecord
    {
        // ctor
        public BiffSelection(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }
    }
    
    public abstract class BiffMultiple : BiffRecord
    {
        // fields
        protected int _col;

        // ctor
        public BiffMultiple(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }

        // abstracts
        public abstract bool EOF { get; }
        public abstract BiffCell Cell { get; }
    }
    
    public class BiffMulBlank : BiffMultiple
    {
        public BiffMulBlank(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }

        /// <summary>
        /// Data is row, first column, then 2 bytes per column; EOF once the next index would reach
        /// the end.
        /// </summary>
        public override bool EOF => 4 + (_col + 1) * 2 >= this.DataSize;

        /// <summary>
        /// Each read returns the next blank cell and advances the column, so reads are stateful and
        /// one-way.
        /// </summary>
        public override BiffCell Cell
        {
            get
            {
                int BufSize = 6;
                byte[] Buf = new byte[BufSize];
                
                try
                {
                    BitConverter.GetBytes(BitConverter.ToUInt16(this.Data, 0)).CopyTo(Buf, 0);
                    BitConverter.GetBytes((ushort) (BitConverter.ToUInt16(this.Data, 2) + _col)).CopyTo(Buf, 2);
                    BitConverter.GetBytes(BitConverter.ToUInt16(this.Data, 4 + (_col * 2))).CopyTo(Buf, 4);
                    _col++;
                    return new BiffBlank(this.Section, 0x0201, (ushort) BufSize, Buf);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message + "\r\nprp:BiffCell, cls:BiffMulBlank");
                }
            }
        }
    }
    
    //Traitement sur les mso drawings
    public class BiffMSODrawingGroup : BiffRecord
    {
        // fields
        private int _dataSize;

        public BiffMSODrawingGroup(XlsSection Section, ushort ID, int DataSize, byte[] Data) : base(Section, ID, (ushort) DataSize, Data)
        {
            _dataSize = DataSize;
        }

        public override int DataSize => _dataSize;
    }
    
    public class BiffMSODrawing : BiffRecord
    {
        public BiffMSODrawing(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }
    }
    
    public class BiffHLink : BiffRecord
    {
        public BiffHLink(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }
    }
}
