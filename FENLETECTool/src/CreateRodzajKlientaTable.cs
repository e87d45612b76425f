using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreateRodzajKlientaTable : DataBaseQueries
	{
		#region public: CreateRodzajKlientaTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreateRodzajKlientaTable()
		{
			// create `rodzaj_klienta' table creation query
			queries = new QueriesList("CREATE TABLE rodzaj_klienta (id_rodzaju BIGINT NOT NULL AUTO_INCREMENT, nazwa VARCHAR(100), UNIQUE(id_rodzaju))");
		}
		#endregion

		#region public: static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This only creates the table. The default rows come from InsertDefault.
			return (new CreateRodzajKlientaTable()).Queries;
		}
		#endregion

		#region public: static QueriesList InsertDefault()
		/// <summary>
		/// Builds the queries inserting the default client kinds.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' with the default rows</returns>
		public static QueriesList InsertDefault()
		{
			// Ids 1 to 5 are given explicitly rather than left to AUTO_INCREMENT.
			QueriesList list = new QueriesList();
                        // INSERT IGNORE with fixed ids makes this safe to rerun. A row whose id
                        // already exists is skipped, so a renamed entry keeps its current name.
                        list.Add("INSERT IGNORE INTO rodzaj_klienta VALUES(1,'Strona czynności')");
                        list.Add("INSERT IGNORE INTO rodzaj_klienta VALUES(2,'Firma')");
                        list.Add("INSERT IGNORE INTO rodzaj_klienta VALUES(3,'Sąd')");
                        list.Add("INSERT IGNORE INTO rodzaj_klienta VALUES(4,'Urząd skarbowy')");
                        list.Add("INSERT IGNORE INTO rodzaj_klienta VALUES(5,'Gmina')");
			return list;
		}
		#endregion
	}
}
