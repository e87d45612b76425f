using System;
using System.Collections;

namespace FENLETEC.Classes.BasicCollections
{
	/// <summary>
	/// Kolekcja obiektów typu long.
	/// </summary>
	public sealed class LongCollection : CollectionBase
	{
		/// <summary>
		/// Indexer représentant un pointeur vers le membre de la collection indexé par 'index'.
		/// </summary>
		public long this[int index]
		{
			// The unboxing cast requires every stored item to be a boxed long.
			get { return ((long)InnerList[index]); }
			set
			{
				try
				{
					InnerList[index] = value;
				}
				catch
				{
					// Reached when the write fails, including an index equal to Count, so setting
					// one past the end appends. Any index below zero or above Count makes Insert
					// throw too, and that second exception escapes.
					InnerList.Insert(index, value);
				}
			}
		}

		public LongCollection(){}
		public LongCollection(LongCollection lista)
		{
			// Items are added one by one through Add, so each value passes the collection's insert
			// hooks, just as with ordinary adds.
			foreach(long val in lista)
				Add(val);
		}
		#region Methods
		/// <summary>
		/// Dodaje obiekt do listy.
		/// </summary>
		public int Add(long val){ return List.Add(val); }

		/// <summary>
		/// Usuwa obiekt z listy.
		/// </summary>
		public void Remove(long val){ List.Remove(val); }


		/// <summary>
		/// Wstawia obiekt do listy.
		/// </summary>
		public void Insert(int index, long val){ List.Insert(index, val); }

		/// <summary>
		/// Sprawdza czy w liście jest obiekt val i zwraca true jeżeli jest
		/// </summary>
		public bool Contains(long val)
		{
			return(List.Contains(val)); 
		}
		#endregion
		public override string ToString()
		{
			// Builds by repeated concatenation, so the cost grows quadratically for long lists.
			string res = "Lista obiektów typu 'long':\n\n";
			foreach(long val in InnerList)
				res += val.ToString() + "\n"; 
			return res;
		}
	}
}
