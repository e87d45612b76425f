using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreateDaneKartyNotariuszaTable : DataBaseQueries
	{
		#region public: CreateDaneKartyNotariuszaTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreateDaneKartyNotariuszaTable()
		{
			// create `dane_karty_notariusza' table creation query
			queries = new QueriesList("CREATE TABLE dane_karty_notariusza (id_danych BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, id_uslugodawcy BIGINT NOT NULL, data DATE NOT NULL, numer_rejestracji BIGINT, numer_pliku INT, numer_karty INT)");
		}
		#endregion

		#region public static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This yields a single CREATE query. Only the id, provider id and date are required,
			// and the registration, file and card numbers may be NULL.
			return (new CreateDaneKartyNotariuszaTable()).Queries;
		}
		#endregion
	}
}
