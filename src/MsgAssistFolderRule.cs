/*
 * Extends the generated entity with a method that appends a copy of the current row.
 */
using System.Data;
using System.Data.SQLite;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
    public class MsgAssistFolderRule : _MsgAssistFolderRule
    {
        public void CloneCurrentRow()
        {
            DataTable.Rows.Add(DataRow.ItemArray);
        }
    }
}
