/*
 * Adds helpers to a reply-record data class: loading rows whose EntryID equals a given value,
 * appending a copy of the current row, and blanking every listed column.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using AddinExpress.MSO;

namespace MessageAssist
{
	public class MsgAssistReply: _MsgAssistReply
	{
		/// <summary>
		/// Loads the row of the article with this EntryID.
		/// </summary>
		public bool LoadByEntryID(string entryID)
		{
			this.Where.EntryID.Value = entryID;
			this.Where.EntryID.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
			return this.Query.Load();
		}

		public void CloneCurrentRow()
		{
			// Passing ItemArray builds a new row from the current row's values and appends it to
			// the same table.
			this.DataTable.Rows.Add(this.DataRow.ItemArray);
		}
		public void ResetColumns()
		{
			// Strings become empty and flags false on the current row.
			ReplyName="";
			FilePath="";
			QuickMenu=false;
			Description="";
			AccountID=0;
			AccountName="";
			NoPauseSend=false;
			EntryID="";
			StoreID="";
			ForwardTo="";
			ForwardCc="";
			ForwardBcc="";
			UseForReplies=false;
			UseForForwards=false;
			UseForCompose=false;
		}
	}
}
