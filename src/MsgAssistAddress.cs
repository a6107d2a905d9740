/*
 * Adds to the generated address entity a helper that appends a copy of the current row.
 */
using System.Data;
using System.Data.SqlTypes;
using System.Data.SQLite;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
	public class MsgAssistAddress : _MsgAssistAddress
	{
		public void CloneCurrentRow()
		{
			// Clone the current row
			DataTable.Rows.Add(DataRow.ItemArray); 
		}
	}
}
