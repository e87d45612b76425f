using System;
using System.Collections;
using System.Data;
using System.Globalization;
using FENLETEC.DB;
using FENLETEC.DataBase;

namespace FENLETEC.Classes.BasicData
{
	/// <summary>
	/// Wpis historii operacji na bazie danych (tabela informacja).
	/// </summary>
	public sealed class Informacja
	{
		public Informacja(DateTime data, string wersja, string operacja, string osoba, string komentarz)
		{
			Data = data;
			Wersja = wersja;
			Operacja = operacja;
			Osoba = osoba;
			Komentarz = komentarz;
		}

		public DateTime Data { get; private set; }
		public string Wersja { get; private set; }
		public string Operacja { get; private set; }
		public string Osoba { get; private set; }
		public string Komentarz { get; private set; }

		/// <summary>
		/// Zapytanie zapisujące wpis.
		/// </summary>
		public Queries Save()
		{
			Queries queries = new Queries();
			// @p0 to @p4 bind to the values in the order they are passed, so the column list and
			// the argument list must stay aligned.
			queries.Add("INSERT INTO informacja (data, wersja, operacja, osoba, komentarz) VALUES (@p0, @p1, @p2, @p3, @p4)", Data, Wersja, Operacja, Osoba, Komentarz);
			return queries;
		}

		/// <summary>
		/// Wersja bazy danych z najnowszego wpisu historii.
		/// </summary>
		public static string CurrentDBVersion()
		{
			// The highest id_informacji is the entry written last, so its version is the one the
			// database is at. An empty table gives an empty string, not an exception.
			DataTable dt = BD.SBD.ExQueryDT("SELECT wersja FROM informacja ORDER BY id_informacji DESC LIMIT 1");
			return dt.Rows.Count > 0 ? dt.Rows[0]["wersja"].ToString() : "";
		}
	}

	/// <summary>
	/// Wszystkie wpisy historii w kolejności zapisu.
	/// </summary>
	public sealed class ListaInformacji : CollectionBase
	{
		public Informacja this[int index]
		{
			get { return ((Informacja)InnerList[index]); }
		}

		public static ListaInformacji Create()
		{
			ListaInformacji lista = new ListaInformacji();
			// Ordered by id so the list keeps write order. The cast needs data to come back as
			// text, and the invariant culture makes parsing the same on every machine.
			foreach (DataRow row in BD.SBD.ExQueryDT("SELECT data, wersja, operacja, osoba, komentarz FROM informacja ORDER BY id_informacji").Rows)
				lista.InnerList.Add(new Informacja(DateTime.Parse((string)row["data"], CultureInfo.InvariantCulture), row["wersja"].ToString(), row["operacja"].ToString(), row["osoba"].ToString(), row["komentarz"].ToString()));
			return lista;
		}
	}
}
