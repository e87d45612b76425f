using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreateInformacjaTable : DataBaseQueries
	{
		#region public: CreateInformacjaTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreateInformacjaTable()
		{
                    // Every column except the id is nullable, so a log row can carry any subset of
                    // fields. The id is UNIQUE rather than a primary key.
                    queries = new QueriesList("CREATE TABLE Informacja (id_informacji BIGINT AUTO_INCREMENT NOT NULL, data DATETIME DEFAULT NULL, wersja VARCHAR(30) DEFAULT NULL, operacja VARCHAR(100) DEFAULT NULL, osoba VARCHAR(100) DEFAULT NULL, komentarz TEXT, UNIQUE(id_informacji))");
		}
		#endregion
		#region public: static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			return (new CreateInformacjaTable()).Queries;
		}
		#endregion
	}
}
