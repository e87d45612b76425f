using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreatePowiazanieCzynnoscDokumentTable : DataBaseQueries
	{
		#region public: CreatePowiazanieCzynnoscDokumentTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreatePowiazanieCzynnoscDokumentTable()
		{
			// create `powiazanie_czynnosc_dokument' table creation query
			queries = new QueriesList("CREATE TABLE Powiazanie_czynnosc_dokument (id_powiazania BIGINT NOT NULL AUTO_INCREMENT, id_czynnosci BIGINT NOT NULL, sciezka TEXT NOT NULL, format VARCHAR(10) NOT NULL, UNIQUE(id_powiazania))");
		}
		#endregion

		#region public: static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This yields a single CREATE query. Rows point to an activity only by the value of
			// id_czynnosci, with no foreign key. The path and format are required.
			return (new CreatePowiazanieCzynnoscDokumentTable()).Queries;
		}
		#endregion
	}
}
