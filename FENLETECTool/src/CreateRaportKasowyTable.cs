using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreateRaportKasowyTable : DataBaseQueries
	{
		#region public: CreateRaportKasowyTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreateRaportKasowyTable()
		{
			// create `raport_kasowy' table creation query
			queries = new QueriesList("CREATE TABLE raport_kasowy (id_raportu BIGINT AUTO_INCREMENT PRIMARY KEY, numer_raportu VARCHAR(10) NOT NULL, od_daty DATETIME NOT NULL, do_daty DATETIME DEFAULT NULL, saldo DOUBLE NOT NULL)");
                        // This seeds the first open report: number "1/<current year>", starting
                        // now, with no end date and a balance of zero. Values are positional and
                        // follow the column order above.
                        queries.Add("INSERT INTO raport_kasowy VALUES ('', CONCAT('1/',YEAR(CURRENT_DATE)),NOW(),NULL,'0')");
		}
		#endregion
		#region public static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This returns two queries, the CREATE and then the seed INSERT.
			return (new CreateRaportKasowyTable()).Queries;
		}
		#endregion
	}
}
