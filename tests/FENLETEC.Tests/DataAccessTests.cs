/*
 * Runs BD against a live MySQL test server and checks the Convertions helpers that turn its text
 * values into literals and numbers. Connect drops and recreates t_bd for each database test, so
 * every one starts on an empty schema. Two tests go through the static BD.SBD, and their using
 * block disposes whatever was assigned to it.
 */
using System.Data;
using FENLETEC.Classes.DataBase;
using FENLETEC.DataBase;
using FENLETEC.DB;
using MySQLDriverCS;
using Xunit;

namespace FENLETEC.Tests
{
	/// <summary>
	/// BD on the test server, and the conversions of its text values.
	/// </summary>
	public class DataAccessTests
	{
		const string Baza = "t_bd";

		static BD Connect()
		{
			Db.Exec("mysql", "DROP DATABASE IF EXISTS " + Baza, "CREATE DATABASE " + Baza);
			return new BD(Db.Server, Baza, Db.User, Db.Password);
		}

		[Fact]
		public void SessionVariablesCarryFromOneStatementToTheNextWithAReaderEach()
		{
			using (BD.SBD = Connect())
			{
				// Both statements run on one connection, so @a set by the first is still there for
				// the second. The SET yields a reader with no rows, which is why Read on
				// readers[0] is false.
				MySQLDataReader[] readers = BD.SExQueryDRs(new Queries("SET @a=41", "SELECT @a+1 AS b"));
				Assert.Equal(2, readers.Length);
				Assert.False(readers[0].Read());
				Assert.True(readers[1].Read());
				// The sum 41+1 comes back as the string "42", not as a number.
				Assert.Equal("42", readers[1]["b"]);
			}
		}

		[Fact]
		public void ParametersOfAStatementAreKeptThroughAddRangeAndBound()
		{
			using (BD.SBD = Connect())
			{
				Queries queries = new Queries("CREATE TABLE t (tekst TEXT)");
				queries.Add("INSERT INTO t VALUES (@p0)", "O'Brien \\ 'x'");
				BD.SExQueryDRs(new Queries(queries));
				Assert.Equal("O'Brien \\ 'x'", BD.SBD.ExQueryDT("SELECT tekst FROM t").Rows[0][0]);
			}
		}

		[Fact]
		public void ValuesComeBackAsMySqlText()
		{
			using (BD bd = Connect())
			{
				bd.ExNonQuery("CREATE TABLE t (flaga TINYINT(1), liczba BIGINT, kwota DOUBLE, dzien DATE, pusta INT)");
				bd.ExNonQuery("INSERT INTO t VALUES (1, 42, 12.5, '2026-03-10', NULL)");
				DataRow row = bd.ExQueryDT("SELECT * FROM t").Rows[0];
				Assert.Equal(new object[] { "1", "42", "12.5", "2026-03-10", System.DBNull.Value }, row.ItemArray);
			}
		}

		[Fact]
		public void ADatabaseThatIsGoneFailsOnlyAtTheNextStatement()
		{
			using (BD bd = Connect())
			{
				bd.BazaDanych = "mysql";
				bd.ExNonQuery("DROP DATABASE " + Baza);
				// Setting BazaDanych back to the dropped name does not throw by itself; the
				// failure is expected only from the next statement.
				bd.BazaDanych = Baza;
				Assert.ThrowsAny<System.Exception>(() => bd.ExNonQuery("SELECT 1"));
			}
		}

		[Fact]
		public void ConvertionsTurnReaderNumbersIntoLiteralsAndEmptyIntoNullOrZero()
		{
			Assert.Equal("NULL", Convertions.ToStringMySql(""));
			Assert.Equal("1234.5", Convertions.ToStringMySql("1234.50"));
			Assert.Equal(0, Convertions.DoubleMToR(""));
			Assert.Equal(23.5, Convertions.DoubleMToR("23.5"));
		}
	}
}
