/*
 * Keeps MsoOPTData items in insertion order in an ArrayList and gives typed access by position;
 * every method passes straight through to that list.
 */
using System;
using System.Collections;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	List of MsoOPTData instances 
	/// </summary>
	public class MsoOPTDataList : IEnumerable
	{
		// The items of the list 
		private ArrayList _msoOPTDataList = new ArrayList();	
		
		// Constructor 		
		public MsoOPTDataList(){}

		// Class methods 
		public IEnumerator GetEnumerator() 
		{
			return _msoOPTDataList.GetEnumerator();
		}

		public int Add( MsoOPTData Item )
		{
			return _msoOPTDataList.Add(Item);
        }

		public void Delete( int Index )
		{
			_msoOPTDataList.RemoveAt(Index);
        }

		public MsoOPTData First()
		{
			return this[0];
        }

		public int IndexOf( MsoOPTData Item )
		{
			return _msoOPTDataList.IndexOf(Item);
        }

		public void Insert( int Index, MsoOPTData Item )
		{
			_msoOPTDataList.Insert( Index, Item );
		}

		/// <summary>
		/// On an empty list the index is -1 and the ArrayList throws; First throws the same way
		/// when Count is 0.
		/// </summary>
		public MsoOPTData Last()
		{
			return this[_msoOPTDataList.Count-1];
        }

		public int Remove( MsoOPTData Item )
		{
			// The position is taken before removal, so the caller learns where the item was; an
			// absent item gives -1 and leaves the list unchanged.
			int result = IndexOf( Item );
			_msoOPTDataList.Remove( Item );
			return result;
		}

		public MsoOPTData this[int Index] 
		{
			get 
			{ 
				return _msoOPTDataList[Index] as MsoOPTData; 
			}
			set 
			{ 
				_msoOPTDataList[Index] = value;
			}
		}

		public int Count
		{
			get { return _msoOPTDataList.Count; }
		}

	}
}
