/*
 * Adds CloneCurrentRow, which appends a new row to the entity's table holding the current row's
 * values.
 */
using System.Data;
using System.Data.SQLite;
using MyGeneration.dOOdads.sqlite;
										
										
namespace MessageAssist
{
    public class MsgAssistFile : _MsgAssistFile
    {
        public void CloneCurrentRow()
        {
            DataTable.Rows.Add(DataRow.ItemArray);
        }
    }
}
