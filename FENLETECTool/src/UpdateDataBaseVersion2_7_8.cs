using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class UpdateDataBaseVersion2_7_8 : DataBaseQueries
	{
		#region public: UpdateDataBaseVersion2_7_8()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public UpdateDataBaseVersion2_7_8()
		{
                    queries = new QueriesList();
                    // The table is dropped first so the CREATE that follows does not meet an
                    // existing table. Any rows stored in it are lost.
                    queries.Add("DROP TABLE IF EXISTS ustawienia");
                    // This is appended after the DROP, and the order must stay that way.
                    queries.AddRange(CreateUstawieniaIniTable.Create());
		}
		#endregion

		#region public: static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			return (new UpdateDataBaseVersion2_7_8()).Queries;
		}
		#endregion
	}
}
