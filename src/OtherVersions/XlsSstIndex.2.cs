/*
 * Keeps a sorted list of XlsSstEntry items for binary search by XlsString value, under the order
 * of XlsString.Compare (length-field size, then option flags, then text). Add marks the list
 * unsorted, and Find sorts it before searching. Recreate rebuilds it from the shared-string list.
 */
using System;
using System.Collections;

namespace ZalleVia.Xls.File
{
	/// <summary>
	///	Index for SST entries 
	/// </summary>
	public class XlsSstIndex : IEnumerable
	{
		/// <summary>
		///	Sort the index array 
		/// </summary>
		private class CompareSstEntries : IComparer
		{
			int IComparer.Compare( object Item1, object Item2 )
			{
				return ( ( Item1 as XlsSstEntry ).Value.Compare( ( Item2 as XlsSstEntry ).Value ) );
			}
		}
		
		// If the index is sorted or not
		private bool _sorted;
		// The list of strings
		private BiffSstList _sstList;
		// The index of XlsSstEntry instances
		private ArrayList _xlsSstIndex = new ArrayList();

		// Constructor 
		public XlsSstIndex( BiffSstList SstList )
		{
			_sstList = SstList;
			_sstList.SstIndex = this;
		}

		// Class methods, properties and events
		public IEnumerator GetEnumerator()
		{
			return _xlsSstIndex.GetEnumerator();
		}

		public int Add( XlsSstEntry Item )
		{
			// Any add may break the order, so the next Find sorts first.
			_sorted = false;
			return _xlsSstIndex.Add(Item);
		}

		public bool Find( XlsString Str, ref int Index )
		{
			if ( !_sorted ) 
			{
				Sort();
			}

			bool Result = false;
			int low = 0;
			int high = _xlsSstIndex.Count - 1;
			while ( low <= high ) 
			{
				int middle = ( low + high ) / 2;
				int compared = this[middle].Value.Compare( Str );
				if ( compared < 0 ) 
				{
					low = middle + 1;
				} 
				else 
				{
					high = middle - 1;
					// On a match low becomes middle while high is already below it, so the loop
					// ends at the first equal entry probed.
					if ( compared == 0 ) 
					{
						Result = true;
						low = middle;
					}
				}
			}
			// Index means two things: the matched entry's own Index on success, otherwise the
			// sorted position where Str would go. For [a, c] and b: middle 0 gives low 1, middle 1
			// gives high 0, so Index is 1.
			if ( Result ) 
				Index = this[low].Index;
			else
				Index = low;
			return Result;
		}

		public void Recreate()
		{
			_xlsSstIndex.Clear();
			// Entries are taken in the shared-string list's enumeration order and then sorted.
			foreach ( XlsSstEntry item in _sstList )
			{
				Add(item);
			}
			Sort();
		}

		public void Clear()
		{
		    _xlsSstIndex.Clear();
        }

		public void Sort()
		{
			_xlsSstIndex.Sort( new CompareSstEntries() );
			_sorted = true;
	    }

	    // Class properties 
		public XlsSstEntry this[int Index]
		{
			get 
			{ 
				return _xlsSstIndex[Index] as XlsSstEntry; 
			}
			set 
			{ 
				_xlsSstIndex[Index] = value;
			}
		}
	}
}
