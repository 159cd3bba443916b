/*
 * Wraps an untyped ArrayList and links it to a workbook, offering indexed access, enumeration,
 * insertion, removal and sorting by forwarding each call to the list. The classes after it are
 * BiffRecord subclasses for drawing group, drawing and hyperlink records; only the drawing group
 * one changes behaviour, by keeping a size wider than 16 bits.
 */
using System;
using System.IO;
using System.Collections;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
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

        /// <summary>
        /// First and Last both go through the indexer, so on an empty list they throw
        /// ArgumentOutOfRangeException.
        /// </summary>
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

        public int Remove(object Item)
        {
            // The index is taken before removal, so the caller gets the old position, or -1 when
            // the item was absent and nothing was removed.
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
            // Without a comparer the items must implement IComparable, or ArrayList.Sort throws
            // InvalidOperationException.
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

    //Traitement sur les mso drawings
    public class BiffMSODrawingGroup : BiffRecord
    {
        // fields
        private int _dataSize;

        /// <summary>
        /// The full int size is kept here while the base gets it cast to ushort; Save reads the
        /// overridden DataSize, so payloads past 65535 bytes are still split into 8220-byte chunks.
        /// </summary>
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
