using System;
using System.Collections;

namespace FENLETEC.DataBase
{
	/// <summary>
	/// Uporządkowana lista zapytań SQL. Zapytanie może nieść wartości swoich parametrów
	/// @p0, @p1, ..., które BD wiąże przy jego wykonaniu.
	/// </summary>
	public sealed class Queries : CollectionBase
	{
		// Parameter values of each statement, by the statement's index.
		private ArrayList parameters = new ArrayList();

		public Queries(){}
		public Queries(params string[] queries)
		{
			foreach(string query in queries)
				Add(query);
		}
		public Queries(Queries queries)
		{
			AddRange(queries);
		}

		public string this[int index]
		{
			get { return ((string)InnerList[index]); }
		}

		#region Methods
		/// <summary>
		/// Dodaje zapytanie z wartościami jego parametrów @p0, @p1, ...
		/// </summary>
		public int Add(string query, params object[] values)
		{
			parameters.Add(values);
			return List.Add(query);
		}

		/// <summary>
		/// Dodaje wszystkie zapytania listy razem z ich parametrami.
		/// </summary>
		public void AddRange(Queries queries)
		{
			for(int i = 0; i < queries.Count; i++)
				Add(queries[i], queries.Parameters(i));
		}

		/// <summary>
		/// Wartości parametrów zapytania o podanym indeksie.
		/// </summary>
		public object[] Parameters(int index)
		{
			return ((object[])parameters[index]);
		}
		#endregion

		protected override void OnClearComplete()
		{
			parameters.Clear();
		}
	}
}
