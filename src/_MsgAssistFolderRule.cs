/*
 * Maps the MsgAssistFolderRule SQLite table onto a SQLiteEntity whose properties read and write
 * the current row's six columns, either typed or as strings in which an empty string stands for a
 * database null. Queries are built by touching Where or Aggregate properties, which register
 * parameters with the entity's Query, and then calling LoadByPrimaryKey or LoadAll to run
 * Query.Load. Saving goes through the insert, update and delete commands, whose @-parameters come
 * from the Parameters factory and are bound to row columns by SourceColumn. The entity holds one
 * cached WhereClause and one AggregateClause, each caching one parameter per column; FlushData and
 * the two Reset methods are where that cached state is dropped.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SQLite;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
	public abstract class _MsgAssistFolderRule : SQLiteEntity
	{

		/// <summary>
		/// Created on the first read of Where and kept until FlushData, so every Where access on
		/// one entity shares the same clause and its cached parameters.
		/// </summary>
		private WhereClause _whereClause = null;
		/// <summary>
		/// Same lifetime as the where clause: built on the first read of Aggregate and dropped by
		/// FlushData.
		/// </summary>
		private AggregateClause _aggregateClause = null;


		/// <summary>
		/// Both names are the table name, the same one the INSERT, UPDATE and DELETE text below
		/// targets.
		/// </summary>
		public _MsgAssistFolderRule()
		{
			this.QuerySource = "MsgAssistFolderRule";
			this.MappingName = "MsgAssistFolderRule";
		}

		//=================================================================
		//  	protected override void SetColumnDefaults(DataTable dataTable)
		//=================================================================
		//  	Set the columns defaults from the design time settings
		//=================================================================
		protected override void SetColumnDefaults(DataTable dataTable)
		{
			// The five text columns start as "" rather than null; FolderRuleID gets no default
			// because the INSERT leaves it out and GetAutoKeyColumns names it as the identity
			// column.
			dataTable.Columns["FromAddress"].DefaultValue = "";
			dataTable.Columns["FolderEntryID"].DefaultValue = "";
			dataTable.Columns["FolderStoreID"].DefaultValue = "";
			dataTable.Columns["FolderName"].DefaultValue = "";
			dataTable.Columns["FolderPath"].DefaultValue = "";
		}


		/// <summary>
		/// Only forwards to the base class; nothing extra is set on a new row here.
		/// </summary>
		public override void AddNew()
		{
			base.AddNew();
			
		}
		
		
		/// <summary>
		/// Clearing the two cached clauses before the base flush means the next Where or Aggregate
		/// read builds a new clause with no cached parameters from the earlier query.
		/// </summary>
		public override void FlushData()
		{
			this._whereClause = null;
			this._aggregateClause = null;
			base.FlushData();
		}
		
		//=================================================================
		// 	public override string GetAutoKeyColumns()
		//=================================================================
		//	Used for Identity field, returns nothing if table has no Ident
		//=================================================================
		public override string GetAutoKeyColumns()
		{
			// Names the single identity column, which is why the insert command lists only the
			// five text columns.
			return "FolderRuleID";
		}
		
		/// <summary>
		/// Adds no filter of its own and returns the result of Query.Load, the same call
		/// LoadByPrimaryKey ends with.
		/// </summary>
		public bool LoadAll()
		{
			
				return Query.Load();
			
		}
		
		/// <summary>
		/// Reading Where.FolderRuleID creates and registers the key parameter on first use and
		/// reuses it afterwards, so LoadByPrimaryKey(5) then LoadByPrimaryKey(9) changes one value
		/// from 5 to 9 instead of adding a second condition.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long FolderRuleID)
		{
			this.Where.FolderRuleID.Value = FolderRuleID;



			return Query.Load();
		}
		/// <summary>
		/// Reads and writes the key column of the current row through the base class's long
		/// accessors.
		/// </summary>
		public virtual long FolderRuleID
		{
			get
			{
				return base.Getlong(ColumnNames.FolderRuleID);
			}

			set
			{
				base.Setlong(ColumnNames.FolderRuleID, value);
			}
		}
		/// <summary>
		/// The five text properties follow one pattern: the value goes straight through the base
		/// string accessors to the named column of the current row.
		/// </summary>
		public virtual string FromAddress
		{
			get
			{
				return base.Getstring(ColumnNames.FromAddress);
			}

			set
			{
				base.Setstring(ColumnNames.FromAddress, value);
			}
		}
		public virtual string FolderEntryID
		{
			get
			{
				return base.Getstring(ColumnNames.FolderEntryID);
			}

			set
			{
				base.Setstring(ColumnNames.FolderEntryID, value);
			}
		}
		public virtual string FolderStoreID
		{
			get
			{
				return base.Getstring(ColumnNames.FolderStoreID);
			}

			set
			{
				base.Setstring(ColumnNames.FolderStoreID, value);
			}
		}
		public virtual string FolderName
		{
			get
			{
				return base.Getstring(ColumnNames.FolderName);
			}

			set
			{
				base.Setstring(ColumnNames.FolderName, value);
			}
		}
		public virtual string FolderPath
		{
			get
			{
				return base.Getstring(ColumnNames.FolderPath);
			}

			set
			{
				base.Setstring(ColumnNames.FolderPath, value);
			}
		}


		/// <summary>
		/// Getter gives "" for a null column, otherwise the number as text; the setter turns only
		/// the exact empty string into a column null and otherwise converts through SetlongAsString
		/// and assigns via FolderRuleID, so "42" stores 42 while a null string is not treated as
		/// empty and goes to the conversion.
		/// </summary>
		public virtual string s_FolderRuleID
		{
			get
			{
				return IsColumnNull(ColumnNames.FolderRuleID) ? string.Empty : base.GetlongAsString(ColumnNames.FolderRuleID);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FolderRuleID);
				else
					this.FolderRuleID = base.SetlongAsString(ColumnNames.FolderRuleID, value);
			}
		}
		
		/// <summary>
		/// Unlike FromAddress, assigning "" here stores a database null rather than an empty
		/// string, while the getter maps that null back to "", so "" and null read the same through
		/// this property.
		/// </summary>
		public virtual string s_FromAddress
		{
			get
			{
				return IsColumnNull(ColumnNames.FromAddress) ? string.Empty : base.GetstringAsString(ColumnNames.FromAddress);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FromAddress);
				else
					this.FromAddress = base.SetstringAsString(ColumnNames.FromAddress, value);
			}
		}
		
		/// <summary>
		/// Same null-for-empty round trip as s_FromAddress, applied to FolderEntryID.
		/// </summary>
		public virtual string s_FolderEntryID
		{
			get
			{
				return IsColumnNull(ColumnNames.FolderEntryID) ? string.Empty : base.GetstringAsString(ColumnNames.FolderEntryID);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FolderEntryID);
				else
					this.FolderEntryID = base.SetstringAsString(ColumnNames.FolderEntryID, value);
			}
		}
		
		/// <summary>
		/// Same null-for-empty round trip as s_FromAddress, applied to FolderStoreID.
		/// </summary>
		public virtual string s_FolderStoreID
		{
			get
			{
				return IsColumnNull(ColumnNames.FolderStoreID) ? string.Empty : base.GetstringAsString(ColumnNames.FolderStoreID);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FolderStoreID);
				else
					this.FolderStoreID = base.SetstringAsString(ColumnNames.FolderStoreID, value);
			}
		}
		
		/// <summary>
		/// Same null-for-empty round trip as s_FromAddress, applied to FolderName.
		/// </summary>
		public virtual string s_FolderName
		{
			get
			{
				return IsColumnNull(ColumnNames.FolderName) ? string.Empty : base.GetstringAsString(ColumnNames.FolderName);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FolderName);
				else
					this.FolderName = base.SetstringAsString(ColumnNames.FolderName, value);
			}
		}
		
		/// <summary>
		/// Same null-for-empty round trip as s_FromAddress, applied to FolderPath.
		/// </summary>
		public virtual string s_FolderPath
		{
			get
			{
				return IsColumnNull(ColumnNames.FolderPath) ? string.Empty : base.GetstringAsString(ColumnNames.FolderPath);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FolderPath);
				else
					this.FolderPath = base.SetstringAsString(ColumnNames.FolderPath, value);
			}
		}
		

		/// <summary>
		/// Lazily creates the clause bound to this entity; the instance survives across loads until
		/// FlushData clears it.
		/// </summary>
		public WhereClause Where
		{
			get
			{
				if(_whereClause == null)
				{
					_whereClause = new WhereClause(this);
				}

				return _whereClause;
			}
		}

		/// <summary>
		/// Lazily creates the aggregate clause bound to this entity, with the same lifetime rule as
		/// Where.
		/// </summary>
		public AggregateClause Aggregate
		{
			get
			{
				if(_aggregateClause == null)
				{
					_aggregateClause = new AggregateClause(this);
				}

				return _aggregateClause;
			}
		}


		/// <summary>
		/// The insert names the five text columns and leaves FolderRuleID to the table; the \r\n
		/// and \t pieces only lay out the SQL text, and CreateParameters binds each @-name to the
		/// row column of the same name.
		/// </summary>
		protected override IDbCommand GetInsertCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();

			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "INSERT INTO [MsgAssistFolderRule]\r\n" +
				"\t\t\t(\r\n" +
				"\t\t\t\t[FromAddress],\r\n" +
				"\t\t\t\t[FolderEntryID],\r\n" +
				"\t\t\t\t[FolderStoreID],\r\n" +
				"\t\t\t\t[FolderName],\r\n" +
				"\t\t\t\t[FolderPath]\r\n" +
				"\t\t\t)\r\n" +
				"\t\t\tVALUES\r\n" +
				"\t\t\t(\r\n" +
				"\t\t\t\t@FromAddress,\r\n" +
				"\t\t\t\t@FolderEntryID,\r\n" +
				"\t\t\t\t@FolderStoreID,\r\n" +
				"\t\t\t\t@FolderName,\r\n" +
				"\t\t\t\t@FolderPath\r\n" +
				"\t\t\t)";
			CreateParameters(cmd);
			return cmd;
		}

		/// <summary>
		/// Every text column is written on each update, changed or not, and the row is matched by
		/// its FolderRuleID parameter, so the key must be set on the row for the update to hit
		/// anything.
		/// </summary>
		protected override IDbCommand GetUpdateCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();

			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "UPDATE [MsgAssistFolderRule] SET " +
				"\r\n\t\t\t\t[FromAddress]=@FromAddress," +
				"\r\n\t\t\t\t[FolderEntryID]=@FolderEntryID," +
				"\r\n\t\t\t\t[FolderStoreID]=@FolderStoreID," +
				"\r\n\t\t\t\t[FolderName]=@FolderName," +
				"\r\n\t\t\t\t[FolderPath]=@FolderPath" +
				"\r\n\t\t\tWHERE" +
				"\r\n\t\t\t\t[FolderRuleID]=@FolderRuleID";
			CreateParameters(cmd);
			return cmd;
		}
		
		/// <summary>
		/// The delete matches on the key alone, so only the FolderRuleID parameter is added and
		/// bound to its row column.
		/// </summary>
		protected override IDbCommand GetDeleteCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();

			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "DELETE FROM [MsgAssistFolderRule] " +
				"\r\n\t\t\tWHERE" +
				"\r\n\t\t\t\t[FolderRuleID]=@FolderRuleID";
			int idx;
			// Only the key is needed; a deleted row is matched on its Original FolderRuleID.
			idx = cmd.Parameters.Add(Parameters.FolderRuleID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FolderRuleID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			return cmd;
		}

		/// <summary>
		/// Adds one parameter per column, in the same order as the properties, each bound by
		/// SourceColumn to the row column of that name and read from the Current row version. The
		/// @-names must match those written in the SQL text, so adding a column means changing the
		/// SQL, Parameters and this method together. It returns the same command it was given.
		/// </summary>
		private IDbCommand CreateParameters(SQLiteCommand cmd)
		{
			int idx;
			idx = cmd.Parameters.Add(Parameters.FolderRuleID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FolderRuleID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;
			idx = cmd.Parameters.Add(Parameters.FromAddress);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FromAddress;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;
			idx = cmd.Parameters.Add(Parameters.FolderEntryID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FolderEntryID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;
			idx = cmd.Parameters.Add(Parameters.FolderStoreID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FolderStoreID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;
			idx = cmd.Parameters.Add(Parameters.FolderName);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FolderName;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;
			idx = cmd.Parameters.Add(Parameters.FolderPath);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FolderPath;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			return cmd;
		}
	
		
		/// <summary>
		/// Each getter returns a new SQLiteParameter on every call, so commands, where and
		/// aggregate parameters never share one instance; the key is Int64 to match the long
		/// property, and the other five are strings.
		/// </summary>
		protected class Parameters
		{
			public static SQLiteParameter FolderRuleID
			{
				get
				{
					return new SQLiteParameter("@FolderRuleID", DbType.Int64);
				}
			}
			public static SQLiteParameter FromAddress
			{
				get
				{
					return new SQLiteParameter("@FromAddress", DbType.String);
				}
			}
			public static SQLiteParameter FolderEntryID
			{
				get
				{
					return new SQLiteParameter("@FolderEntryID", DbType.String);
				}
			}
			public static SQLiteParameter FolderStoreID
			{
				get
				{
					return new SQLiteParameter("@FolderStoreID", DbType.String);
				}
			}
			public static SQLiteParameter FolderName
			{
				get
				{
					return new SQLiteParameter("@FolderName", DbType.String);
				}
			}
			public static SQLiteParameter FolderPath
			{
				get
				{
					return new SQLiteParameter("@FolderPath", DbType.String);
				}
			}
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names; here they are spelled the same as the property names.
		/// </summary>
		public class ColumnNames
		{ 
            public const string FolderRuleID = "FolderRuleID";
            public const string FromAddress = "FromAddress";
            public const string FolderEntryID = "FolderEntryID";
            public const string FolderStoreID = "FolderStoreID";
            public const string FolderName = "FolderName";
            public const string FolderPath = "FolderPath";

			/// <summary>
			/// The lookup table is built on the first call and reused; ToPropertyName("FolderPath")
			/// returns "FolderPath", and a name not in the table returns null, since a Hashtable
			/// gives null for a missing key.
			/// </summary>
			static public string ToPropertyName(string columnName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
					
					ht[FolderRuleID] = _MsgAssistFolderRule.PropertyNames.FolderRuleID;
					ht[FromAddress] = _MsgAssistFolderRule.PropertyNames.FromAddress;
					ht[FolderEntryID] = _MsgAssistFolderRule.PropertyNames.FolderEntryID;
					ht[FolderStoreID] = _MsgAssistFolderRule.PropertyNames.FolderStoreID;
					ht[FolderName] = _MsgAssistFolderRule.PropertyNames.FolderName;
					ht[FolderPath] = _MsgAssistFolderRule.PropertyNames.FolderPath;

				}

				return (string)ht[columnName];
			}

			/// <summary>
			/// Shared by all callers of ToPropertyName once filled.
			/// </summary>
			static private Hashtable ht = null;
        }
		#endregion

		#region PropertyNames
		/// <summary>
		/// Property names paired with ToColumnName, the reverse lookup of
		/// ColumnNames.ToPropertyName; with identical spellings each name maps to itself.
		/// </summary>
		public class PropertyNames
		{ 
            public const string FolderRuleID = "FolderRuleID";
            public const string FromAddress = "FromAddress";
            public const string FolderEntryID = "FolderEntryID";
            public const string FolderStoreID = "FolderStoreID";
            public const string FolderName = "FolderName";
            public const string FolderPath = "FolderPath";

			/// <summary>
			/// Built lazily like ToPropertyName; an unknown property name returns null.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
					
					ht[FolderRuleID] = _MsgAssistFolderRule.ColumnNames.FolderRuleID;
					ht[FromAddress] = _MsgAssistFolderRule.ColumnNames.FromAddress;
					ht[FolderEntryID] = _MsgAssistFolderRule.ColumnNames.FolderEntryID;
					ht[FolderStoreID] = _MsgAssistFolderRule.ColumnNames.FolderStoreID;
					ht[FolderName] = _MsgAssistFolderRule.ColumnNames.FolderName;
					ht[FolderPath] = _MsgAssistFolderRule.ColumnNames.FolderPath;

				}

				return (string)ht[propertyName];
			}

			static private Hashtable ht = null;
        }
		#endregion
		
		#region StringPropertyNames
		/// <summary>
		/// Names of the s_ string-form properties, one per column, each the column name with an
		/// "s_" prefix.
		/// </summary>
		public class StringPropertyNames
		{ 
            public const string FolderRuleID = "s_FolderRuleID";
            public const string FromAddress = "s_FromAddress";
            public const string FolderEntryID = "s_FolderEntryID";
            public const string FolderStoreID = "s_FolderStoreID";
            public const string FolderName = "s_FolderName";
            public const string FolderPath = "s_FolderPath";

        }
		#endregion

		#region WhereClause
		/// <summary>
		/// Holds one cached WhereParameter per column: the first read of a property creates it
		/// through TearOff, which also registers it with the entity's Query, and later reads return
		/// that same object, so setting its Value again changes one condition.
		/// </summary>
		public class WhereClause
		{
			public WhereClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// Created once per clause and kept, since its properties hold no state besides the
			/// link back to this clause.
			/// </summary>
			public TearOffWhereParameter TearOff
			{
				get
				{
					if(_tearOff == null)
					{
						_tearOff = new TearOffWhereParameter(this);
					}

					return _tearOff;
				}
			}

			#region WhereParameter TearOff's
			/// <summary>
			/// Unlike the cached properties of WhereClause, each read here creates and registers a
			/// new WhereParameter, so reading FolderName twice adds two separate conditions on that
			/// column to the query.
			/// </summary>
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(WhereClause clause)
				{
					this._clause = clause;
				}
				
		
				public WhereParameter FolderRuleID
				{
					get
					{
						// Pairs the column name with a new typed parameter from Parameters, then
						// registers it before returning it, so the caller only has to set its
						// value.
						WhereParameter where = new WhereParameter(ColumnNames.FolderRuleID, _MsgAssistFolderRule.Parameters.FolderRuleID);
                        this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter FromAddress
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.FromAddress, _MsgAssistFolderRule.Parameters.FromAddress);
                        this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter FolderEntryID
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.FolderEntryID, _MsgAssistFolderRule.Parameters.FolderEntryID);
                        this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter FolderStoreID
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.FolderStoreID, _MsgAssistFolderRule.Parameters.FolderStoreID);
                        this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter FolderName
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.FolderName, _MsgAssistFolderRule.Parameters.FolderName);
                        this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter FolderPath
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.FolderPath, _MsgAssistFolderRule.Parameters.FolderPath);
                        this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
                /// <summary>
                /// Back reference used to reach the entity's Query when registering parameters.
                /// </summary>
                private WhereClause _clause;
			}
			#endregion

			/// <summary>
			/// Cached on the first read; every later read returns the parameter already registered
			/// with the query.
			/// </summary>
			public WhereParameter FolderRuleID
			{
				get
				{
					if(_FolderRuleID_W == null)
					{
						_FolderRuleID_W = TearOff.FolderRuleID;
					}
                    
					return _FolderRuleID_W;
				}
			}
		
			public WhereParameter FromAddress
			{
				get
				{
					if(_FromAddress_W == null)
					{
						_FromAddress_W = TearOff.FromAddress;
					}
                    
					return _FromAddress_W;
				}
			}
		
			public WhereParameter FolderEntryID
			{
				get
				{
					if(_FolderEntryID_W == null)
					{
						_FolderEntryID_W = TearOff.FolderEntryID;
					}
                    
					return _FolderEntryID_W;
				}
			}
		
			public WhereParameter FolderStoreID
			{
				get
				{
					if(_FolderStoreID_W == null)
					{
						_FolderStoreID_W = TearOff.FolderStoreID;
					}
                    
					return _FolderStoreID_W;
				}
			}
		
			public WhereParameter FolderName
			{
				get
				{
					if(_FolderName_W == null)
					{
						_FolderName_W = TearOff.FolderName;
					}
                    
					return _FolderName_W;
				}
			}
		
			public WhereParameter FolderPath
			{
				get
				{
					if(_FolderPath_W == null)
					{
						_FolderPath_W = TearOff.FolderPath;
					}
                    
					return _FolderPath_W;
				}
			}
		
			/// <summary>
			/// Both steps are needed: flushing the query removes the registered conditions, and
			/// nulling the fields makes the next property read create and register a new parameter
			/// instead of returning one the query no longer holds.
			/// </summary>
			public void WhereClauseReset()
			{
				_FolderRuleID_W = null;
                _FromAddress_W = null;
				_FolderEntryID_W = null;
				_FolderStoreID_W = null;
				_FolderName_W = null;
				_FolderPath_W = null;

				this._entity.Query.FlushWhereParameters();
			}

			/// <summary>
			/// The owning entity, whose Query receives every parameter created through TearOff.
			/// </summary>
			private BusinessEntity _entity;
			/// <summary>
			/// Created lazily by the TearOff property.
			/// </summary>
			private TearOffWhereParameter _tearOff;
			private WhereParameter _FolderRuleID_W = null;
			private WhereParameter _FromAddress_W = null;
			private WhereParameter _FolderEntryID_W = null;
			private WhereParameter _FolderStoreID_W = null;
			private WhereParameter _FolderName_W = null;
			private WhereParameter _FolderPath_W = null;
		}
		#endregion
		
		#region AggregateClause
		/// <summary>
		/// Mirrors WhereClause for aggregate parameters: one cached AggregateParameter per column,
		/// created and registered with the entity's Query on first read.
		/// </summary>
		public class AggregateClause
		{
			public AggregateClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// Built once per aggregate clause and reused on later reads.
			/// </summary>
			public TearOffAggregateParameter TearOff
			{
				get
				{
					if(_tearOff == null)
					{
						_tearOff = new TearOffAggregateParameter(this);
					}

					return _tearOff;
				}
			}

			#region AggregateParameter TearOff's
			/// <summary>
			/// Each read creates and registers a new AggregateParameter, so reading one column
			/// twice adds two aggregate entries to the query.
			/// </summary>
			public class TearOffAggregateParameter
			{
				public TearOffAggregateParameter(AggregateClause clause)
				{
					this._clause = clause;
				}
				
		
				public AggregateParameter FolderRuleID
				{
					get
					{
						// Uses the same Parameters factory as the where clause, giving each
						// aggregate its own typed parameter for the column.
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.FolderRuleID, _MsgAssistFolderRule.Parameters.FolderRuleID);
                        this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter FromAddress
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.FromAddress, _MsgAssistFolderRule.Parameters.FromAddress);
                        this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter FolderEntryID
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.FolderEntryID, _MsgAssistFolderRule.Parameters.FolderEntryID);
                        this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter FolderStoreID
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.FolderStoreID, _MsgAssistFolderRule.Parameters.FolderStoreID);
                        this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter FolderName
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.FolderName, _MsgAssistFolderRule.Parameters.FolderName);
                        this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter FolderPath
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.FolderPath, _MsgAssistFolderRule.Parameters.FolderPath);
                        this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
                /// <summary>
                /// Back reference used to reach the entity's Query.
                /// </summary>
                private AggregateClause _clause;
			}
			#endregion

			/// <summary>
			/// Cached on the first read; the field names end in _W just as in WhereClause, though
			/// these hold aggregate parameters.
			/// </summary>
			public AggregateParameter FolderRuleID
			{
				get
				{
					if(_FolderRuleID_W == null)
					{
						_FolderRuleID_W = TearOff.FolderRuleID;
					}
                    
					return _FolderRuleID_W;
				}
			}
		
			public AggregateParameter FromAddress
			{
				get
				{
					if(_FromAddress_W == null)
					{
						_FromAddress_W = TearOff.FromAddress;
					}
                    
					return _FromAddress_W;
				}
			}
		
			public AggregateParameter FolderEntryID
			{
				get
				{
					if(_FolderEntryID_W == null)
					{
						_FolderEntryID_W = TearOff.FolderEntryID;
					}
                    
					return _FolderEntryID_W;
				}
			}
		
			public AggregateParameter FolderStoreID
			{
				get
				{
					if(_FolderStoreID_W == null)
					{
						_FolderStoreID_W = TearOff.FolderStoreID;
					}
                    
					return _FolderStoreID_W;
				}
			}
		
			public AggregateParameter FolderName
			{
				get
				{
					if(_FolderName_W == null)
					{
						_FolderName_W = TearOff.FolderName;
					}
                    
					return _FolderName_W;
				}
			}
		
			public AggregateParameter FolderPath
			{
				get
				{
					if(_FolderPath_W == null)
					{
						_FolderPath_W = TearOff.FolderPath;
					}
                    
					return _FolderPath_W;
				}
			}
		
			/// <summary>
			/// Clears the cached parameters and flushes the query's aggregate list, for the same
			/// reason as WhereClauseReset: either step alone would leave the cache and the query
			/// out of step.
			/// </summary>
			public void AggregateClauseReset()
			{
				_FolderRuleID_W = null;
                _FromAddress_W = null;
				_FolderEntryID_W = null;
				_FolderStoreID_W = null;
				_FolderName_W = null;
				_FolderPath_W = null;

				this._entity.Query.FlushAggregateParameters();
			}

			/// <summary>
			/// The owning entity, whose Query receives every aggregate created through TearOff.
			/// </summary>
			private BusinessEntity _entity;
			private TearOffAggregateParameter _tearOff;
			private AggregateParameter _FolderRuleID_W = null;
			private AggregateParameter _FromAddress_W = null;
			private AggregateParameter _FolderEntryID_W = null;
			private AggregateParameter _FolderStoreID_W = null;
			private AggregateParameter _FolderName_W = null;
			private AggregateParameter _FolderPath_W = null;
		}
		#endregion
	}
}
