using System;
using System.Collections;
using System.Globalization;
using MySQLDriverCS;
using FENLETEC.DataBase;
using FENLETEC.Classes.DataBase;

namespace FENLETEC.Classes.BasicData
{
	/// <summary>
	/// Dane czynności z repertorium (tabela czynnosc).
	/// </summary>
	public sealed class DaneCzynnosci
	{
		public long IdCzynnosci { get; set; }
		public string NumerRepertorium { get; set; }
		public DateTime Data { get; set; }
		public string Tytul { get; set; }
	}

	/// <summary>
	/// Czynność z repertorium razem z jej rodzajami.
	/// </summary>
	public sealed class CzynnoscRepertorium
	{
		public CzynnoscRepertorium(DaneCzynnosci dane)
		{
			Dane = dane;
			Rodzaje = new ListaRodzajow();
		}

		public DaneCzynnosci Dane { get; private set; }
		public ListaRodzajow Rodzaje { get; private set; }

		/// <summary>
		/// Wczytuje rodzaje czynności z powiazanie_czynnosc_rodzaj.
		/// </summary>
		public void ComplementRodzaje()
		{
			Rodzaje.Clear();
			Queries query = new Queries();
			query.Add("SELECT r.id_rodzaju, r.numer, r.nazwa, p.czy_nadrzedny FROM powiazanie_czynnosc_rodzaj p JOIN rodzaj r USING(id_rodzaju) WHERE p.id_czynnosci=@p0 ORDER BY p.id_powiazania", Dane.IdCzynnosci);
			Rodzaje.Fill(DataBaseEx.Query(query)[0]);
		}
	}

	/// <summary>
	/// Lista czynności z repertorium.
	/// </summary>
	public sealed class ListaCzynnosciRepertorium : CollectionBase
	{
		public CzynnoscRepertorium this[int index]
		{
			get { return ((CzynnoscRepertorium)InnerList[index]); }
		}

		/// <summary>
		/// Wypisy powiązane z aktem (id_wypisu w powiazanie_czynnosc_wypis) z dni od..do
		/// włącznie, w kolejności dat.
		/// </summary>
		public static ListaCzynnosciRepertorium CreatePowWyp(DateTime od, DateTime doDnia)
		{
			Queries query = new Queries();
			query.Add("SELECT id_czynnosci, numer_repertorium, data, tytul FROM czynnosc WHERE data BETWEEN @p0 AND @p1 AND id_czynnosci IN (SELECT id_wypisu FROM powiazanie_czynnosc_wypis) ORDER BY data, id_czynnosci", od.Date, doDnia.Date);
			ListaCzynnosciRepertorium lista = new ListaCzynnosciRepertorium();
			MySQLDataReader reader = DataBaseEx.Query(query)[0];
			while (reader.Read())
			{
				DaneCzynnosci dane = new DaneCzynnosci();
				dane.IdCzynnosci = Convert.ToInt64(reader["id_czynnosci"]);
				dane.NumerRepertorium = reader["numer_repertorium"].ToString();
				dane.Data = DateTime.Parse((string)reader["data"], CultureInfo.InvariantCulture);
				dane.Tytul = reader["tytul"].ToString();
				lista.InnerList.Add(new CzynnoscRepertorium(dane));
			}
			return lista;
		}
	}
}
