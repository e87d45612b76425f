// Stand-in for the MySQLDriverCS driver, which no package registry serves. FENLETEC.DB.BD runs
// the statements through MySqlConnector and hands each result over whole, as a DataTable of the
// values' text, so several readers can stay open on one connection while statements still run.
using System.Data;

namespace MySQLDriverCS
{
	/// <summary>
	/// Forward-only reader over a result that is held in memory.
	/// </summary>
	public class MySQLDataReader
	{
		private DataTable result;
		private int row = -1;

		public MySQLDataReader(DataTable result)
		{
			this.result = result;
		}

		public bool Read()
		{
			if (row < result.Rows.Count)
				row++;
			return row < result.Rows.Count;
		}

		public object this[string name]
		{
			get { return result.Rows[row][name]; }
		}

		public object this[int index]
		{
			get { return result.Rows[row][index]; }
		}

		public void Close()
		{
			row = result.Rows.Count;
		}
	}
}
