/*
 * Maps the MsgAssistAddress SQLite table onto an entity built on the dOOdads SQLiteEntity base,
 * exposing each of its six columns as a typed property and as a string property where empty text
 * stands for database null. Queries are built through the lazily created Where and Aggregate
 * clauses, whose parameters register themselves with the entity's Query as they are handed out.
 * Saving goes through the insert, update and delete commands, whose parameters are bound to row
 * columns by name. ColumnNames, PropertyNames and StringPropertyNames keep the names that tie
 * these parts together.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SQLite;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
	/// <summary>
	/// Abstract, so it is used through a derived class such as MsgAssistAddress, which adds its own
	/// members.
	/// </summary>
	public abstract class _MsgAssistAddress : MyGeneration.dOOdads.sqlite.SQLiteEntity
	{
		/// <summary>
		/// Created on first use of Where and dropped by FlushData, so one clause and its cached
		/// parameters serve the entity between flushes.
		/// </summary>
		private WhereClause _whereClause;
		/// <summary>
		/// Same lifecycle as _whereClause, created through Aggregate and dropped by FlushData.
		/// </summary>
		private AggregateClause _aggregateClause;

		public _MsgAssistAddress()
		{
			// The command texts below hard-code this same table name, so a rename must change them
			// too.
			QuerySource = "MsgAssistAddress";
			MappingName = "MsgAssistAddress";
		}
		//=================================================================
		//  protected void SetColumnDefaults(DataTable dataTable)
		//=================================================================
		//  For SQLite set the default values while the object is NEW!
		//=================================================================
		protected override void SetColumnDefaults(DataTable dataTable)
		{
			
			// New rows get empty strings instead of DBNull for the four text columns, so the s_
			// getters return "" from a real value rather than from their null check.
			dataTable.Columns["AddressName"].DefaultValue = @"";
			dataTable.Columns["ToAddress"].DefaultValue = @"";
			dataTable.Columns["CcAddress"].DefaultValue = @"";
			dataTable.Columns["BccAddress"].DefaultValue = @"";
			// A new row starts with OneClickAction false rather than null.
			dataTable.Columns["OneClickAction"].DefaultValue = false;
		}
		
		
		
		//=================================================================
		//  public void AddNew()
		//=================================================================
		override public void AddNew()
		{
			base.AddNew();
			
		}
		
		
		override public void FlushData()
		{
			// Dropping both clauses makes the next Where or Aggregate access build fresh ones with
			// no cached parameters, so stale conditions cannot be reached through them after the
			// data is flushed.
			this._whereClause = null;
			this._aggregateClause = null;
			base.FlushData();
		}
		
		public override string GetAutoKeyColumns()
		{
			// Names the key column the database assigns, which is why the insert text below leaves
			// AddressID out.
			return "AddressID";
		}
		
		public bool LoadAll()
		{
			// No condition is added or cleared here, so any Where parameters already registered on
			// Query stay on it for this load.
			return this.Query.Load();
		   
		}
		
		
		//=================================================================
		//  public bool LoadByPrimaryKey()
		//=================================================================
		//  Loads a single row of via the primary key
		//=================================================================
		virtual public bool LoadByPrimaryKey(long AddressID)
		{
			// Where.AddressID is cached, so repeated calls overwrite one parameter's value rather
			// than stacking conditions; calling with 5 and then 9 leaves a single AddressID
			// condition holding 9.
			this.Where.AddressID.Value = AddressID;
			
			return this.Query.Load();
		}
		
		
		#region Parameters
		/// <summary>
		/// Supplies one SQLite parameter per column, named "@" plus the column name and typed to
		/// match, used by the where and aggregate parameters and by the save commands.
		/// </summary>
		protected class Parameters 
		{

			
			public static SQLiteParameter AddressID
			{
				get
				{
					// A new parameter is built on every access, so each command and each where or
					// aggregate parameter gets its own object rather than sharing one.
					return new SQLiteParameter("@AddressID", DbType.Int64);
				}
			}
			
			public static SQLiteParameter AddressName
			{
				get
				{
					return new SQLiteParameter("@AddressName", DbType.String);
				}
			}
			
			public static SQLiteParameter ToAddress
			{
				get
				{
					return new SQLiteParameter("@ToAddress", DbType.String);
				}
			}
			
			public static SQLiteParameter CcAddress
			{
				get
				{
					return new SQLiteParameter("@CcAddress", DbType.String);
				}
			}
			
			public static SQLiteParameter BccAddress
			{
				get
				{
					return new SQLiteParameter("@BccAddress", DbType.String);
				}
			}
			
			public static SQLiteParameter OneClickAction
			{
				get
				{
					// OneClickAction is the only Boolean-typed parameter; the four text columns
					// use String and the key uses Int64.
					return new SQLiteParameter("@OneClickAction", DbType.Boolean);
				}
			}
	
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// The typed properties read and write the current row by column name through the base
		/// getters and setters; no conversion or null handling happens at this level.
		/// </summary>
		public virtual long AddressID
		{
			get
			{
				return base.Getlong(ColumnNames.AddressID);
			}
			
			set
			{
				base.Setlong(ColumnNames.AddressID, value);
			}
		}
		
		public virtual string AddressName
		{
			get
			{
				return base.Getstring(ColumnNames.AddressName);
			}
			
			set
			{
				base.Setstring(ColumnNames.AddressName, value);
			}
		}
		
		public virtual string ToAddress
		{
			get
			{
				return base.Getstring(ColumnNames.ToAddress);
			}
			
			set
			{
				base.Setstring(ColumnNames.ToAddress, value);
			}
		}
		
		public virtual string CcAddress
		{
			get
			{
				return base.Getstring(ColumnNames.CcAddress);
			}
			
			set
			{
				base.Setstring(ColumnNames.CcAddress, value);
			}
		}
		
		public virtual string BccAddress
		{
			get
			{
				return base.Getstring(ColumnNames.BccAddress);
			}
			
			set
			{
				base.Setstring(ColumnNames.BccAddress, value);
			}
		}
		
		public virtual bool OneClickAction
		{
			get
			{
				return base.Getbool(ColumnNames.OneClickAction);
			}
			
			set
			{
				base.Setbool(ColumnNames.OneClickAction, value);
			}
		}
		
		
		
		
		
		#endregion	
				
		#region String Properties

		/// <summary>
		/// The s_ properties give a text view of each column: a null column reads as string.Empty
		/// and assigning string.Empty writes null, so "" round-trips as null.
		/// </summary>
		public virtual string s_AddressID
		{
			get
			{
				return this.IsColumnNull(ColumnNames.AddressID) ? string.Empty : base.GetlongAsString(ColumnNames.AddressID);
			}
			
			set
			{
				// Only exactly string.Empty clears the column; a null argument fails this test and
				// goes to the conversion branch, where the result of SetlongAsString is stored
				// through the typed AddressID setter.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.AddressID);
				else
					this.AddressID = base.SetlongAsString(ColumnNames.AddressID, value);
			}
		}
		
		public virtual string s_AddressName
		{
			get
			{
				return this.IsColumnNull(ColumnNames.AddressName) ? string.Empty : base.GetstringAsString(ColumnNames.AddressName);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.AddressName);
				else
					this.AddressName = base.SetstringAsString(ColumnNames.AddressName, value);
			}
		}
		
		public virtual string s_ToAddress
		{
			get
			{
				return this.IsColumnNull(ColumnNames.ToAddress) ? string.Empty : base.GetstringAsString(ColumnNames.ToAddress);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ToAddress);
				else
					this.ToAddress = base.SetstringAsString(ColumnNames.ToAddress, value);
			}
		}
		
		public virtual string s_CcAddress
		{
			get
			{
				return this.IsColumnNull(ColumnNames.CcAddress) ? string.Empty : base.GetstringAsString(ColumnNames.CcAddress);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.CcAddress);
				else
					this.CcAddress = base.SetstringAsString(ColumnNames.CcAddress, value);
			}
		}
		
		public virtual string s_BccAddress
		{
			get
			{
				return this.IsColumnNull(ColumnNames.BccAddress) ? string.Empty : base.GetstringAsString(ColumnNames.BccAddress);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.BccAddress);
				else
					this.BccAddress = base.SetstringAsString(ColumnNames.BccAddress, value);
			}
		}
		
		public virtual string s_OneClickAction
		{
			get
			{
				// The boolean is turned into text by the base GetboolAsString; this class sets no
				// format of its own.
				return this.IsColumnNull(ColumnNames.OneClickAction) ? string.Empty : base.GetboolAsString(ColumnNames.OneClickAction);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.OneClickAction);
				else
					this.OneClickAction = base.SetboolAsString(ColumnNames.OneClickAction, value);
			}
		}
		

		#endregion			
		
		#region Where Clause
		/// <summary>
		/// Lazily builds the clause on first access and keeps it until FlushData sets the field
		/// back to null.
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
		/// Holds the entity only to reach its Query, where every parameter this clause hands out is
		/// registered at the moment it is created.
		/// </summary>
		public class WhereClause
		{
			public WhereClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// Cached, so every tear-off of one clause goes through the same factory object.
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
			/// Each getter here builds a fresh WhereParameter and registers it at once, so every
			/// access adds another condition; reading TearOff.AddressID twice gives two AddressID
			/// conditions, which is how two conditions on one column can be set.
			/// </summary>
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(WhereClause clause)
				{
					this._clause = clause;
				}
				
		
				public WhereParameter AddressID
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.AddressID, Parameters.AddressID);
						// Registration happens before the caller sets a value or operator, so the
						// returned object is filled in place after it is already on the Query.
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter AddressName
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.AddressName, Parameters.AddressName);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter ToAddress
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ToAddress, Parameters.ToAddress);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter CcAddress
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.CcAddress, Parameters.CcAddress);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter BccAddress
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.BccAddress, Parameters.BccAddress);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter OneClickAction
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.OneClickAction, Parameters.OneClickAction);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
				
				private WhereClause _clause;
			}
			#endregion
		
			/// <summary>
			/// The named properties cache the first tear-off, so any number of reads of
			/// Where.AddressID yield the one registered parameter.
			/// </summary>
			public WhereParameter AddressID
			{
				get 
				{ 
					if(_AddressID_W == null)
					{
						_AddressID_W = TearOff.AddressID;
					}
					
					return _AddressID_W;
				}
			}
		
			public WhereParameter AddressName
			{
				get 
				{ 
					if(_AddressName_W == null)
					{
						_AddressName_W = TearOff.AddressName;
					}
					
					return _AddressName_W;
				}
			}
		
			public WhereParameter ToAddress
			{
				get 
				{ 
					if(_ToAddress_W == null)
					{
						_ToAddress_W = TearOff.ToAddress;
					}
					
					return _ToAddress_W;
				}
			}
		
			public WhereParameter CcAddress
			{
				get 
				{ 
					if(_CcAddress_W == null)
					{
						_CcAddress_W = TearOff.CcAddress;
					}
					
					return _CcAddress_W;
				}
			}
		
			public WhereParameter BccAddress
			{
				get 
				{ 
					if(_BccAddress_W == null)
					{
						_BccAddress_W = TearOff.BccAddress;
					}
					
					return _BccAddress_W;
				}
			}
		
			public WhereParameter OneClickAction
			{
				get 
				{ 
					if(_OneClickAction_W == null)
					{
						_OneClickAction_W = TearOff.OneClickAction;
					}
					
					return _OneClickAction_W;
				}
			}
		

			/// <summary>
			/// Clears the cached parameters and flushes them from Query together: clearing only the
			/// cache would leave old conditions on the Query, and flushing only would leave cached
			/// parameters that later reads return without registering them again.
			/// </summary>
			public void WhereClauseReset()
			{
				this._AddressID_W = null;
				this._AddressName_W = null;
				this._ToAddress_W = null;
				this._CcAddress_W = null;
				this._BccAddress_W = null;
				this._OneClickAction_W = null;
				this._entity.Query.FlushWhereParameters();
			}

			private WhereParameter _AddressID_W = null;
			private WhereParameter _AddressName_W = null;
			private WhereParameter _ToAddress_W = null;
			private WhereParameter _CcAddress_W = null;
			private WhereParameter _BccAddress_W = null;
			private WhereParameter _OneClickAction_W = null;
		
			/// <summary>
			/// Typed as BusinessEntity, so only members of that base type, such as Query, are
			/// reached through it.
			/// </summary>
			private BusinessEntity _entity = null;
			private TearOffWhereParameter _tearOff = null;
		}
		#endregion
		
		#region Aggregate Clause
		/// <summary>
		/// Same lazy pattern as Where, built on first access and reset by FlushData.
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
		/// Mirrors WhereClause for aggregate parameters, registering them through
		/// AddAggregateParameter on the entity's Query.
		/// </summary>
		public class AggregateClause
		{
			public AggregateClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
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
			public class TearOffAggregateParameter
			{
				public TearOffAggregateParameter(AggregateClause clause)
				{
					this._clause = clause;
				}
				
		
				public AggregateParameter AddressID
				{
					get
					{
						AggregateParameter param = new AggregateParameter(ColumnNames.AddressID, Parameters.AddressID);
						// As with where parameters, each tear-off access registers a new aggregate
						// parameter, so reading TearOff.AddressName twice adds two aggregates on
						// that column.
						_clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}

				public AggregateParameter AddressName
				{
					get
					{
						AggregateParameter param = new AggregateParameter(ColumnNames.AddressName, Parameters.AddressName);
						_clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}

				public AggregateParameter ToAddress
				{
					get
					{
						AggregateParameter param = new AggregateParameter(ColumnNames.ToAddress, Parameters.ToAddress);
						_clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}

				public AggregateParameter CcAddress
				{
					get
					{
						AggregateParameter param = new AggregateParameter(ColumnNames.CcAddress, Parameters.CcAddress);
						_clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}

				public AggregateParameter BccAddress
				{
					get
					{
						AggregateParameter param = new AggregateParameter(ColumnNames.BccAddress, Parameters.BccAddress);
						_clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}

				public AggregateParameter OneClickAction
				{
					get
					{
						AggregateParameter param = new AggregateParameter(ColumnNames.OneClickAction, Parameters.OneClickAction);
						_clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}

				private AggregateClause _clause;
			}
			#endregion
		
			/// <summary>
			/// Cached like the where properties, so Aggregate.AddressID names one aggregate however
			/// often it is read.
			/// </summary>
			public AggregateParameter AddressID
			{
				get 
				{ 
					if(_AddressID_W == null)
					{
						_AddressID_W = TearOff.AddressID;
					}
					
					return _AddressID_W;
				}
			}

			public AggregateParameter AddressName
			{
				get 
				{ 
					if(_AddressName_W == null)
					{
						_AddressName_W = TearOff.AddressName;
					}
					
					return _AddressName_W;
				}
			}

			public AggregateParameter ToAddress
			{
				get 
				{ 
					if(_ToAddress_W == null)
					{
						_ToAddress_W = TearOff.ToAddress;
					}
					
					return _ToAddress_W;
				}
			}

			public AggregateParameter CcAddress
			{
				get 
				{ 
					if(_CcAddress_W == null)
					{
						_CcAddress_W = TearOff.CcAddress;
					}
					
					return _CcAddress_W;
				}
			}

			public AggregateParameter BccAddress
			{
				get 
				{ 
					if(_BccAddress_W == null)
					{
						_BccAddress_W = TearOff.BccAddress;
					}
					
					return _BccAddress_W;
				}
			}

			public AggregateParameter OneClickAction
			{
				get 
				{ 
					if(_OneClickAction_W == null)
					{
						_OneClickAction_W = TearOff.OneClickAction;
					}
					
					return _OneClickAction_W;
				}
			}

			/// <summary>
			/// Nulls the caches and flushes the Query's aggregate parameters in one step, for the
			/// same reason as WhereClauseReset.
			/// </summary>
			public void AggregateClauseReset()
			{
				this._AddressID_W = null;
				this._AddressName_W = null;
				this._ToAddress_W = null;
				this._CcAddress_W = null;
				this._BccAddress_W = null;
				this._OneClickAction_W = null;
				this._entity.Query.FlushAggregateParameters();
			}

			private AggregateParameter _AddressID_W = null;
			private AggregateParameter _AddressName_W = null;
			private AggregateParameter _ToAddress_W = null;
			private AggregateParameter _CcAddress_W = null;
			private AggregateParameter _BccAddress_W = null;
			private AggregateParameter _OneClickAction_W = null;
		
			private BusinessEntity _entity = null;
			private TearOffAggregateParameter _tearOff;
		}
		#endregion
		
		#region Command Parameters
		/// <summary>
		/// The insert lists the five columns other than AddressID, since GetAutoKeyColumns names
		/// that as the key the database fills.
		/// </summary>
		protected override IDbCommand GetInsertCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			// The \r\n\t sequences only lay out the SQL text; the square brackets quote the table
			// and column names.
			cmd.CommandText = "INSERT INTO [MsgAssistAddress]" +
							"\r\n\t\t\t(" +
							"\r\n\t\t\t\t[AddressName]," +
							"\r\n\t\t\t\t[ToAddress]," +
							"\r\n\t\t\t\t[CcAddress]," +
							"\r\n\t\t\t\t[BccAddress]," +
							"\r\n\t\t\t\t[OneClickAction]" +
							"\r\n\t\t\t)" +
							"\r\n\t\t\tVALUES" +
							"\r\n\t\t\t(" +
							"\r\n\t\t\t\t@AddressName," +
							"\r\n\t\t\t\t@ToAddress," +
							"\r\n\t\t\t\t@CcAddress," +
							"\r\n\t\t\t\t@BccAddress," +
							"\r\n\t\t\t\t@OneClickAction" +
							"\r\n\t\t\t)";
			// CreateParameters is shared with the update command, so both bind all six columns
			// from the row.
			CreateParameters(cmd);
			return cmd;
		}
		protected override IDbCommand GetUpdateCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			// Update writes the five value columns and finds the row by @AddressID, which
			// CreateParameters binds to the row's key column.
			cmd.CommandText = "UPDATE [MsgAssistAddress] SET " +
							"\r\n\t\t\t\t[AddressName]=@AddressName," +
							"\r\n\t\t\t\t[ToAddress]=@ToAddress," +
							"\r\n\t\t\t\t[CcAddress]=@CcAddress," +
							"\r\n\t\t\t\t[BccAddress]=@BccAddress," +
							"\r\n\t\t\t\t[OneClickAction]=@OneClickAction" +
							"\r\n\t\t\tWHERE" +
							"\r\n\t\t\t\t[AddressID]=@AddressID";
			CreateParameters(cmd);
			return cmd;
		}
		protected override IDbCommand GetDeleteCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "DELETE FROM [MsgAssistAddress] " +
							"\r\n\t\t\tWHERE" +
							"\r\n\t\t\t\t[AddressID]=@AddressID";
			// Delete needs only the key, so it binds @AddressID alone instead of calling
			// CreateParameters.
			int idx;
			idx = cmd.Parameters.Add(Parameters.AddressID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.AddressID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;
			return cmd;
		}
		
		/// <summary>
		/// For each column it adds a new parameter from Parameters and sets SourceColumn and
		/// SourceVersion, so that when ADO.NET runs the command for a row, each parameter takes
		/// that column's Current value from the row.
		/// </summary>
		private IDbCommand CreateParameters(SQLiteCommand cmd)
		{
			int idx;
			// Add returns the index of the new parameter, which is then used to set its source
			// mapping.
			idx = cmd.Parameters.Add(Parameters.AddressID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.AddressID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.AddressName);
			cmd.Parameters[idx].SourceColumn = ColumnNames.AddressName;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.ToAddress);
			cmd.Parameters[idx].SourceColumn = ColumnNames.ToAddress;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.CcAddress);
			cmd.Parameters[idx].SourceColumn = ColumnNames.CcAddress;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.BccAddress);
			cmd.Parameters[idx].SourceColumn = ColumnNames.BccAddress;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.OneClickAction);
			cmd.Parameters[idx].SourceColumn = ColumnNames.OneClickAction;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			// Returns the same command it was given, now carrying all six parameters.
			return cmd;
			
		}
		
		#endregion	
		
		#region Helper Properties

		/// <summary>
		/// Database column names; here each equals its property name.
		/// </summary>
		public class ColumnNames
		{
			
			public const string AddressID = "AddressID";
			public const string AddressName = "AddressName";
			public const string ToAddress = "ToAddress";
			public const string CcAddress = "CcAddress";
			public const string BccAddress = "BccAddress";
			public const string OneClickAction = "OneClickAction";
		
			/// <summary>
			/// Builds the column-to-property map on the first call and reuses it after; a name not
			/// in the map gives null, since a Hashtable indexer returns null for a missing key and
			/// the cast keeps it null.
			/// </summary>
			static public string ToPropertyName(string columnName)
			{
				if(ht == null)
				{
					ht = new System.Collections.Hashtable();
					
					ht[AddressID] = _MsgAssistAddress.PropertyNames.AddressID;
					ht[AddressName] = _MsgAssistAddress.PropertyNames.AddressName;
					ht[ToAddress] = _MsgAssistAddress.PropertyNames.ToAddress;
					ht[CcAddress] = _MsgAssistAddress.PropertyNames.CcAddress;
					ht[BccAddress] = _MsgAssistAddress.PropertyNames.BccAddress;
					ht[OneClickAction] = _MsgAssistAddress.PropertyNames.OneClickAction;
	
	
				}
				
				return (string)ht[columnName];
			}

			static private System.Collections.Hashtable ht = null; 
		}
		
		/// <summary>
		/// Names of the typed properties; here they match the column names, so both maps send each
		/// of the six names to itself.
		/// </summary>
		public class PropertyNames
		{
			
			public const string AddressID = "AddressID";
			public const string AddressName = "AddressName";
			public const string ToAddress = "ToAddress";
			public const string CcAddress = "CcAddress";
			public const string BccAddress = "BccAddress";
			public const string OneClickAction = "OneClickAction";

			/// <summary>
			/// Reverse of ColumnNames.ToPropertyName, with the same lazy build and null for an
			/// unknown name.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new System.Collections.Hashtable();
					
					ht[AddressID] = _MsgAssistAddress.ColumnNames.AddressID;
					ht[AddressName] = _MsgAssistAddress.ColumnNames.AddressName;
					ht[ToAddress] = _MsgAssistAddress.ColumnNames.ToAddress;
					ht[CcAddress] = _MsgAssistAddress.ColumnNames.CcAddress;
					ht[BccAddress] = _MsgAssistAddress.ColumnNames.BccAddress;
					ht[OneClickAction] = _MsgAssistAddress.ColumnNames.OneClickAction;
	
	
				}
				
				return (string)ht[propertyName];
			}
			
			static private System.Collections.Hashtable ht = null;			 
		}
		/// <summary>
		/// Names of the s_ string properties, each the property name with an "s_" prefix, for code
		/// that refers to those properties by name.
		/// </summary>
		public class StringPropertyNames
		{
			
			public const string AddressID = "s_AddressID";
			public const string AddressName = "s_AddressName";
			public const string ToAddress = "s_ToAddress";
			public const string CcAddress = "s_CcAddress";
			public const string BccAddress = "s_BccAddress";
			public const string OneClickAction = "s_OneClickAction";
	
		}

		#endregion
		
	}
}
