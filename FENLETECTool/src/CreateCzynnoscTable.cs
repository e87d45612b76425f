using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreateCzynnoscTable : DataBaseQueries
	{
		#region public: CreateCzynnoscTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreateCzynnoscTable()
		{
			// create `czynnosc' table creation query
			queries = new QueriesList("CREATE TABLE Czynnosc (id_czynnosci BIGINT NOT NULL, id_uslugodawcy BIGINT NOT NULL DEFAULT '1', id_zast_not BIGINT(20) NOT NULL DEFAULT 0, id_ref_czy BIGINT(20) NOT NULL DEFAULT 0, numer_repertorium VARCHAR(255) NOT NULL, rodzina_oplat BIGINT NOT NULL, data DATE NOT NULL, znacznik_czasu DATETIME NOT NULL, strony TEXT, tresc MEDIUMTEXT, potwierdzenie_odbioru TEXT, dane_faktury VARCHAR(200), uwagi TEXT, autor VARCHAR (100), komentarz TEXT, status VARCHAR (10), tytul TEXT, numer_aktu BIGINT, UNIQUE (id_czynnosci), UNIQUE (numer_repertorium))");
		}
		#endregion

		#region public static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This yields a single CREATE query. Id_czynnosci has no AUTO_INCREMENT, so callers
			// must supply it. Both it and numer_repertorium are UNIQUE, so a repeated value makes
			// the INSERT fail.
			return (new CreateCzynnoscTable()).Queries;
		}
		#endregion
	}
}
