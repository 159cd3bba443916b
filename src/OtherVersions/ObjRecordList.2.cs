/*
 * Keeps ObjRecord items in an ArrayList in insertion order and exposes them by index and through
 * foreach.
 */
using System;
using System.Collections;

namespace ZalleVia.Xls.File
{
    public class ObjRecordList : IEnumerable
    {
        #region Fields (1)

        private ArrayList _objRecordList = new ArrayList();

        #endregion Fields

        #region Constructors (1)

        public ObjRecordList()
        {
        }

        #endregion Constructors

        #region Properties (2)

        /// <summary>
        /// The getter casts with as, so an element that is not an ObjRecord reads as null. An index
        /// outside the list makes the ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public ObjRecord this[int Index]
        {
            get
            {
                return _objRecordList[Index] as ObjRecord;
            }
            set
            {
                _objRecordList[Index] = value;
            }
        }

        #endregion Properties

        #region Methods (3)

        // Public Methods (3) 

        public int Add(ObjRecord Item)
        {
            // Returns the new item's position, which equals the count before adding.
            return  _objRecordList.Add(Item);
        }

        public void Insert(int Index, ObjRecord Item)
        {
            _objRecordList.Insert(Index, Item);
        }

        public IEnumerator GetEnumerator()
        {
            return _objRecordList.GetEnumerator();
        }

        #endregion Methods
    }
}
