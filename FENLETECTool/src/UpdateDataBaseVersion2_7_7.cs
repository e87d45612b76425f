using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class UpdateDataBaseVersion2_7_7 : DataBaseQueries
	{
		#region public: UpdateDataBaseVersion2_7_7()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public UpdateDataBaseVersion2_7_7()
		{
			/* update queries to data base version 2.7.7 */
			queries = new QueriesList();
                        // This widens tresc to MEDIUMTEXT, the type the current Czynnosc CREATE
                        // uses.
                        queries.Add("ALTER IGNORE TABLE czynnosc MODIFY tresc MEDIUMTEXT");
                        // IGNORE leaves the row untouched where id 5 already exists, as in
                        // databases seeded by InsertDefault.
                        queries.Add("INSERT IGNORE INTO rodzaj_klienta VALUES(5,'Gmina')");
                        // Unlike the 2.7.8 upgrade, no DROP precedes this CREATE.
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
			return (new UpdateDataBaseVersion2_7_7()).Queries;
		}
		#endregion
	}
}
