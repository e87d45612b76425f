using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreateKWTable : DataBaseQueries
	{
		#region public: CreateKWTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreateKWTable()
		{
			// create `kw' table creation query
			queries = new QueriesList("CREATE TABLE kw (id_kw BIGINT AUTO_INCREMENT PRIMARY KEY, id_uslugodawcy BIGINT NOT NULL, id_raportu BIGINT NOT NULL, id_klienta BIGINT NOT NULL, numer_dokumentu VARCHAR(10) NOT NULL, data DATETIME NOT NULL, tytul_wyplaty TEXT NOT NULL, wartosc DOUBLE NOT NULL, uwagi TEXT NOT NULL, UNIQUE(numer_dokumentu))");
		}
		#endregion

		#region public static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This yields a single CREATE query. Numer_dokumentu is UNIQUE and at most 10
			// characters long. Uwagi and tytul_wyplaty are NOT NULL with no default, so every
			// INSERT must give them, even as empty strings.
			return (new CreateKWTable()).Queries;
		}
		#endregion
	}
}
