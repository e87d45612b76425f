using System.Data;
using MySQLDriverCS;
using FENLETEC.DB;
using FENLETEC.DataBase;

namespace FENLETEC.Classes.DataBase
{
	/// <summary>
	/// Zapytania wykonywane na wspólnym połączeniu BD.SBD.
	/// </summary>
	public sealed class DataBaseEx
	{
		private DataBaseEx(){}

		public static MySQLDataReader Query(string query)
		{
			return BD.SExQueryDR(query);
		}

		public static MySQLDataReader[] Query(Queries queries)
		{
			return BD.SExQueryDRs(queries);
		}

		/// <summary>
		/// Wynik zapytania jako pierwsza tabela zbioru danych.
		/// </summary>
		public static DataSet QueryDs(string query)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(BD.SBD.ExQueryDT(query));
			return ds;
		}
	}

	/// <summary>
	/// Konwersje liczb w postaci tekstu podawanej przez serwer.
	/// </summary>
	public sealed class Convertions
	{
		private Convertions(){}

		/// <summary>
		/// Liczba jako literał SQL; wartość pusta (NULL) jako NULL.
		/// </summary>
		public static string ToStringMySql(string number)
		{
			if (number.Length == 0)
				return "NULL";
			return DoubleMToR(number).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Liczba z tekstu serwera; wartość pusta jako 0.
		/// </summary>
		public static double DoubleMToR(string number)
		{
			if (number.Length == 0)
				return 0;
			return double.Parse(number, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
