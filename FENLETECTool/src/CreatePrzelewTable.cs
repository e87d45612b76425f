using QueriesList = FENLETEC.DataBase.Queries;
namespace FENLETEC.Tool
{
	/// <summary>
	/// Class abstracts converting query into table's queries set.
	/// </summary>
	public sealed class CreatePrzelewTable : DataBaseQueries
	{
		#region public: CreatePrzelewTable()
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CreatePrzelewTable()
		{
			// create `przelew' table creation query
			queries = new QueriesList("CREATE TABLE przelew (id_przelewu BIGINT AUTO_INCREMENT PRIMARY KEY, typ VARCHAR(10) NOT NULL DEFAULT 'ZUS', nazwa VARCHAR(100) NOT NULL DEFAULT '', k00 VARCHAR(100), k01 VARCHAR(100), k02 VARCHAR(100), k03 VARCHAR(100), k04 VARCHAR(100), k05 VARCHAR(100), k06 VARCHAR(100), k07 VARCHAR(100), k08 VARCHAR(100), k09 VARCHAR(100), k10 VARCHAR(100), k11 VARCHAR(100), k12 VARCHAR(100), k13 VARCHAR(100), k14 VARCHAR(100), k15 VARCHAR(100), k16 VARCHAR(100), k17 VARCHAR(100), k18 VARCHAR(100), k19 VARCHAR(100), k20 VARCHAR(100))");
		}
		#endregion

		#region public static QueriesList Create()
		/// <summary>
		/// Factory method.
		/// </summary>
		/// <returns>a new created instance of `QueriesList' created by class constructor</returns>
		public static QueriesList Create()
		{
			// This yields a single CREATE query. Typ defaults to 'ZUS'. The id, typ, nazwa and the
			// 21 nullable fields k00 to k20 make 24 columns, so a positional INSERT needs 24
			// values.
			return (new CreatePrzelewTable()).Queries;
		}
		#endregion
	}
}
