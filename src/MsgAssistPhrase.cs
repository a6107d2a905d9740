/*
 * Extends the phrase entity with CloneCurrentRow, which appends the current row's values to its
 * table as a new row.
 */
using System.Data;

using MyGeneration.dOOdads.sqlite;

	namespace MessageAssist
	{
		public class MsgAssistPhrase : _MsgAssistPhrase
		{

			public void CloneCurrentRow()
			{
				DataTable.Rows.Add(DataRow.ItemArray);
			}
						
			public MsgAssistPhrase()
			{
			}

		}
	}
