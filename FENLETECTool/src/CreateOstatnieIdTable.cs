using QueriesList = FENLETEC.DataBase.Queries;
using System;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreateOstatnieIdTable : DataBaseQueries
	{
		#region public: CreateOstatnieIdTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreateOstatnieIdTable()
		{
			// create `ostatnie_id' table creation query
			queries = new QueriesList("CREATE TABLE Ostatnie_id (id_czynnosci BIGINT NOT NULL, id_oplaty BIGINT NOT NULL, id_klienta BIGINT NOT NULL, id_klienta_archiwum BIGINT NOT NULL, id_klienta_kasy BIGINT NOT NULL, id_zalacznika BIGINT NOT NULL, numer_repertorium BIGINT NOT NULL, numer_aktu BIGINT NOT NULL, numer_faktury BIGINT NOT NULL, id_karty BIGINT NOT NULL, rodzina_oplat BIGINT NOT NULL, data_repertorium DATE NOT NULL)", "INSERT INTO Ostatnie_id VALUES ('1','1','1','1','1','1','1','1','1','1','1','" + DateTime.Now.ToString("yyyy-MM-dd") + "')");
		}
		#endregion
		#region public static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This returns two queries, the CREATE and a single seed row. Every counter starts at
			// 1, and data_repertorium takes this machine's date when the object is built. The
			// twelve values match the twelve columns.
			return (new CreateOstatnieIdTable()).Queries;
		}
		#endregion
	}
}
