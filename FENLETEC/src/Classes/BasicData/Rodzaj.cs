using System;
using System.Collections;
using MySQLDriverCS;
using FENLETEC.DataBase;
using FENLETEC.Classes.DataBase;

namespace FENLETEC.Classes.BasicData
{
	/// <summary>
	/// Rodzaj czynności ze statystyki (tabela rodzaj).
	/// </summary>
	public sealed class Rodzaj
	{
		public Rodzaj(long idRodzaju, int numer, string nazwa, bool czyNadrzedny)
		{
			IdRodzaju = idRodzaju;
			Numer = numer;
			Nazwa = nazwa;
			CzyNadrzedny = czyNadrzedny;
		}

		public long IdRodzaju { get; private set; }
		public int Numer { get; private set; }
		public string Nazwa { get; private set; }
		/// <summary>
		/// Znacznik czy_nadrzedny powiązania rodzaju z czynnością.
		/// </summary>
		public bool CzyNadrzedny { get; set; }

		public override string ToString()
		{
			return Numer + " " + Nazwa;
		}
	}

	/// <summary>
	/// Lista rodzajów czynności.
	/// </summary>
	public class ListaRodzajow : CollectionBase
	{
		public Rodzaj this[int index]
		{
			get { return ((Rodzaj)InnerList[index]); }
		}

		public int Add(Rodzaj rodzaj)
		{
			return List.Add(rodzaj);
		}

		/// <summary>
		/// Zapytania zastępujące rodzaje czynności tymi z listy.
		/// </summary>
		public Queries Save(long idCzynnosci)
		{
			Queries queries = new Queries();
			queries.Add("DELETE FROM powiazanie_czynnosc_rodzaj WHERE id_czynnosci=@p0", idCzynnosci);
			foreach (Rodzaj rodzaj in InnerList)
				queries.Add("INSERT INTO powiazanie_czynnosc_rodzaj (id_czynnosci, id_rodzaju, czy_nadrzedny) VALUES (@p0, @p1, @p2)", idCzynnosci, rodzaj.IdRodzaju, rodzaj.CzyNadrzedny ? 1 : 0);
			return queries;
		}

		internal void Fill(MySQLDataReader rodzaje)
		{
			while (rodzaje.Read())
				Add(new Rodzaj(Convert.ToInt64(rodzaje["id_rodzaju"]), Convert.ToInt32(rodzaje["numer"]), rodzaje["nazwa"].ToString(), rodzaje["czy_nadrzedny"].ToString() == "1"));
		}
	}

	/// <summary>
	/// Wszystkie rodzaje z tabeli rodzaj w kolejności id.
	/// </summary>
	public sealed class ListaDostepnychRodzajow : ListaRodzajow
	{
		public static ListaDostepnychRodzajow Create()
		{
			ListaDostepnychRodzajow lista = new ListaDostepnychRodzajow();
			lista.Fill(DataBaseEx.Query("SELECT id_rodzaju, numer, nazwa, 0 AS czy_nadrzedny FROM rodzaj ORDER BY id_rodzaju"));
			return lista;
		}
	}
}
