// Stand-in for MyGeneration dOOdads (the SQLite flavour), which no package registry serves.
// A small working replacement written only from the calls the add-in makes (its generated
// entity classes and the add-in code that loads and saves them), over the real System.Data.SQLite package.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace MyGeneration.dOOdads.sqlite
{
    /// <summary>One condition of a query: column, operator, value and how it joins the one before.</summary>
    public class WhereParameter
    {
        public enum Operand { Equal, Like }
        public enum Conj { And, Or }
        public enum Dir { ASC, DESC }

        public WhereParameter(string column, SQLiteParameter param)
        {
            Column = column;
            Param = param;
        }

        internal string Column { get; }
        internal SQLiteParameter Param { get; }
        public object Value { get; set; }
        public Operand Operator { get; set; } = Operand.Equal;
        public Conj Conjuction { get; set; } = Conj.And;
    }

    /// <summary>Registered by the generated Aggregate accessors; no caller sets an aggregate function, so Load ignores them.</summary>
    public class AggregateParameter
    {
        public AggregateParameter(string column, SQLiteParameter param)
        {
        }
    }

    /// <summary>The where conditions and sort order of an entity, and the load that applies them.</summary>
    public class Query
    {
        private readonly BusinessEntity _entity;
        private readonly List<WhereParameter> _where = new List<WhereParameter>();
        private readonly List<AggregateParameter> _aggregates = new List<AggregateParameter>();
        private readonly List<string> _orderBy = new List<string>();

        internal Query(BusinessEntity entity)
        {
            _entity = entity;
        }

        public void AddWhereParameter(WhereParameter where)
        {
            _where.Add(where);
        }

        public void AddAggregateParameter(AggregateParameter aggregate)
        {
            _aggregates.Add(aggregate);
        }

        public void FlushWhereParameters()
        {
            _where.Clear();
        }

        public void FlushAggregateParameters()
        {
            _aggregates.Clear();
        }

        public void AddOrderBy(string column, WhereParameter.Dir direction)
        {
            _orderBy.Add("[" + column + "] " + direction);
        }

        /// <summary>Selects the matching rows into the entity's table; true when any came back.</summary>
        public bool Load()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            StringBuilder sql = new StringBuilder("SELECT * FROM [" + _entity.QuerySource + "]");
            int n = 0;
            foreach (WhereParameter w in _where)
            {
                if (w.Value == null)
                {
                    continue;
                }
                string name = "@w" + n;
                sql.Append(n == 0 ? " WHERE " : w.Conjuction == WhereParameter.Conj.Or ? " OR " : " AND ");
                sql.Append("[" + w.Column + "]" + (w.Operator == WhereParameter.Operand.Like ? " LIKE " : " = ") + name);
                cmd.Parameters.Add(new SQLiteParameter(name, w.Param.DbType) { Value = w.Value });
                n++;
            }
            if (_orderBy.Count > 0)
            {
                sql.Append(" ORDER BY " + string.Join(", ", _orderBy));
            }
            cmd.CommandText = sql.ToString();
            return _entity.Fill(cmd);
        }
    }

    /// <summary>A table's rows in memory, a current row, typed column access and saving.</summary>
    public abstract class BusinessEntity
    {
        /// <summary>Full SQLite connection string, e.g. "Data Source=/path/messageassist.db3"; set by the add-in at startup.</summary>
        public static string DefaultConnectionString;

        private DataTable _table;
        private int _pos = -1;
        private Query _query;

        public string QuerySource { get; set; }
        public string MappingName { get; set; }
        public Query Query => _query ?? (_query = new Query(this));
        public DataTable DataTable => _table;
        public DataRow DataRow => _table != null && _pos >= 0 && _pos < _table.Rows.Count ? _table.Rows[_pos] : null;
        public int RowCount => _table == null ? 0 : _table.Rows.Count;

        protected abstract void SetColumnDefaults(DataTable dataTable);
        protected abstract IDbCommand GetInsertCommand();
        protected abstract IDbCommand GetUpdateCommand();
        protected abstract IDbCommand GetDeleteCommand();
        public abstract string GetAutoKeyColumns();

        private static SQLiteConnection Open()
        {
            SQLiteConnection cn = new SQLiteConnection(DefaultConnectionString);
            cn.Open();
            return cn;
        }

        internal bool Fill(SQLiteCommand cmd)
        {
            DataTable table = new DataTable(MappingName);
            using (SQLiteConnection cn = Open())
            using (cmd)
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                cmd.Connection = cn;
                adapter.Fill(table);
            }
            SetColumnDefaults(table);
            _table = table;
            _pos = table.Rows.Count > 0 ? 0 : -1;
            return _pos == 0;
        }

        public bool MoveNext()
        {
            if (_table == null || _pos + 1 >= _table.Rows.Count)
            {
                return false;
            }
            _pos++;
            return true;
        }

        /// <summary>Adds a row holding the column defaults and makes it current.</summary>
        public virtual void AddNew()
        {
            if (_table == null)
            {
                Fill(new SQLiteCommand("SELECT * FROM [" + MappingName + "] WHERE 1=0"));
            }
            _table.Rows.Add(_table.NewRow());
            _pos = _table.Rows.Count - 1;
        }

        public void MarkAsDeleted()
        {
            DataRow.Delete();
        }

        public virtual void FlushData()
        {
            _table = null;
            _pos = -1;
            _query = null;
        }

        /// <summary>Writes added, changed and deleted rows with the entity's own commands, in one transaction.</summary>
        public void Save()
        {
            if (_table == null)
            {
                return;
            }
            string autoKey = GetAutoKeyColumns();
            using (SQLiteConnection cn = Open())
            using (SQLiteTransaction tx = cn.BeginTransaction())
            {
                foreach (DataRow row in _table.Rows)
                {
                    IDbCommand cmd = row.RowState == DataRowState.Added ? GetInsertCommand()
                        : row.RowState == DataRowState.Modified ? GetUpdateCommand()
                        : row.RowState == DataRowState.Deleted ? GetDeleteCommand() : null;
                    if (cmd == null)
                    {
                        continue;
                    }
                    using (cmd)
                    {
                        cmd.Connection = cn;
                        cmd.Transaction = tx;
                        foreach (IDataParameter p in cmd.Parameters)
                        {
                            p.Value = row[p.SourceColumn, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : p.SourceVersion];
                        }
                        cmd.ExecuteNonQuery();
                    }
                    if (row.RowState == DataRowState.Added && !string.IsNullOrEmpty(autoKey))
                    {
                        using (SQLiteCommand id = new SQLiteCommand("SELECT last_insert_rowid()", cn, tx))
                        {
                            row[autoKey] = id.ExecuteScalar();
                        }
                    }
                }
                tx.Commit();
            }
            _table.AcceptChanges();
            if (_pos >= _table.Rows.Count)
            {
                _pos = _table.Rows.Count - 1;
            }
        }

        public bool IsColumnNull(string column)
        {
            return DataRow.IsNull(column);
        }

        public void SetColumnNull(string column)
        {
            DataRow[column] = DBNull.Value;
        }

        protected long Getlong(string column) => (long)DataRow[column];
        protected int Getint(string column) => (int)DataRow[column];
        protected bool Getbool(string column) => (bool)DataRow[column];
        protected string Getstring(string column) => (string)DataRow[column];
        protected void Setlong(string column, long value) => DataRow[column] = value;
        protected void Setint(string column, int value) => DataRow[column] = value;
        protected void Setbool(string column, bool value) => DataRow[column] = value;
        protected void Setstring(string column, string value) => DataRow[column] = value;
        protected string GetlongAsString(string column) => Getlong(column).ToString();
        protected string GetintAsString(string column) => Getint(column).ToString();
        protected string GetboolAsString(string column) => Getbool(column).ToString();
        protected string GetstringAsString(string column) => Getstring(column);
        /// <summary>
        /// These only parse and return the value and never write the column, unlike dOOdads, whose
        /// AsString setters store the value in the column.
        /// </summary>
        protected long SetlongAsString(string column, string value) => long.Parse(value);
        protected int SetintAsString(string column, string value) => int.Parse(value);
        protected bool SetboolAsString(string column, string value) => bool.Parse(value);
        protected string SetstringAsString(string column, string value) => value;
    }

    /// <summary>Base of the generated SQLite entities.</summary>
    public abstract class SQLiteEntity : BusinessEntity
    {
    }
}
