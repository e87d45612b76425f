using System;
using System.Data;
using System.Globalization;
using System.Text;
using MySqlConnector;
using MySQLDriverCS;
using FENLETEC.DataBase;

namespace FENLETEC.DB
{
	/// <summary>
	/// Połączenie z serwerem MySQL/MariaDB. Łączy się przy pierwszym zapytaniu; wartości wyników
	/// zwraca jako tekst, tak jak podaje je serwer, a NULL jako DBNull.
	/// </summary>
	public class BD : IDisposable
	{
		private static BD sbd;
		private MySqlConnectionStringBuilder settings;
		private MySqlConnection connection;
		private string bazaDanych;

		public BD(string ip, string bazaDanych, string uzytkownik, string haslo)
		{
			settings = new MySqlConnectionStringBuilder();
			settings.Server = ip;
			settings.UserID = uzytkownik;
			settings.Password = haslo;
			// Session variables such as @a are used by the statements, TINYINT(1) is a number.
			settings.AllowUserVariables = true;
			settings.TreatTinyAsBoolean = false;
			settings.ConvertZeroDateTime = true;
			this.bazaDanych = bazaDanych;
		}

		/// <summary>
		/// Połączenie wspólne dla operacji programu; poprzednie zostaje zamknięte.
		/// </summary>
		public static BD SBD
		{
			get { return sbd; }
			set
			{
				if (sbd != null && sbd != value)
					sbd.Dispose();
				sbd = value;
			}
		}

		/// <summary>
		/// Baza danych, w której wykona się następne zapytanie.
		/// </summary>
		public string BazaDanych
		{
			get { return bazaDanych; }
			set { bazaDanych = value; }
		}

		public void ExNonQuery(string query)
		{
			using (MySqlCommand command = Command(query, null))
				command.ExecuteNonQuery();
		}

		public DataTable ExQueryDT(string query)
		{
			return ExQueryDT(query, null);
		}

		public static MySQLDataReader SExQueryDR(string query)
		{
			return new MySQLDataReader(SBD.ExQueryDT(query));
		}

		/// <summary>
		/// Wykonuje zapytania po kolei na jednym połączeniu; pierwszy błąd przerywa wykonanie.
		/// </summary>
		public static MySQLDataReader[] SExQueryDRs(Queries queries)
		{
			MySQLDataReader[] readers = new MySQLDataReader[queries.Count];
			for (int i = 0; i < queries.Count; i++)
				readers[i] = new MySQLDataReader(SBD.ExQueryDT(queries[i], queries.Parameters(i)));
			return readers;
		}

		public void Dispose()
		{
			if (connection != null)
				connection.Dispose();
			connection = null;
		}

		private DataTable ExQueryDT(string query, object[] values)
		{
			using (MySqlCommand command = Command(query, values))
			using (MySqlDataReader reader = command.ExecuteReader())
			{
				DataTable result = new DataTable();
				for (int i = 0; i < reader.FieldCount; i++)
					result.Columns.Add(reader.GetName(i), typeof(string));
				object[] row = new object[reader.FieldCount];
				while (reader.Read())
				{
					for (int i = 0; i < reader.FieldCount; i++)
						row[i] = reader.IsDBNull(i) ? (object)DBNull.Value : Text(reader.GetValue(i), reader.GetDataTypeName(i));
					result.Rows.Add(row);
				}
				return result;
			}
		}

		private MySqlCommand Command(string query, object[] values)
		{
			if (connection == null)
			{
				connection = new MySqlConnection(settings.ConnectionString);
				connection.Open();
				// The statements are written for the servers' former non-strict mode.
				using (MySqlCommand mode = new MySqlCommand("SET SESSION sql_mode=''", connection))
					mode.ExecuteNonQuery();
			}
			if (connection.Database != bazaDanych)
				connection.ChangeDatabase(bazaDanych);
			MySqlCommand command = new MySqlCommand(query, connection);
			if (values != null)
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@p" + i, values[i]);
			return command;
		}

		/// <summary>
		/// The value in MySQL's own text form, whatever the machine's culture.
		/// </summary>
		private static string Text(object value, string type)
		{
			if (value is DateTime)
				return ((DateTime)value).ToString(type == "DATE" ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			if (value is double)
				return ((double)value).ToString("R", CultureInfo.InvariantCulture);
			if (value is float)
				return ((float)value).ToString("R", CultureInfo.InvariantCulture);
			if (value is byte[])
				return Encoding.UTF8.GetString((byte[])value);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
