/*
 * Maps the MsgAssistPhrase SQLite table to an entity object with typed and string accessors for
 * its four columns. Insert, update and delete commands are built from per-column parameters whose
 * SourceColumn ties each one to a row column. Filtering and aggregation go through lazily created
 * WhereClause and AggregateClause objects, whose column properties register parameters with the
 * entity's Query. LoadByPrimaryKey shows the expected order: set a where value first, then call
 * Query.Load. FlushData drops both cached clauses, so later Where or Aggregate access starts from
 * new objects.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;

using MyGeneration.dOOdads.sqlite;



	namespace MessageAssist
	{
		public abstract class _MsgAssistPhrase : SQLiteEntity
		{
			/// <summary>
			/// Created on the first Where access and reused after that; FlushData sets it back to
			/// null.
			/// </summary>
			private WhereClause _whereClause;
			private AggregateClause _aggregateClause;

			public _MsgAssistPhrase()
			{
				// Both name the same table that the SQL text in the command builders uses.
				this.QuerySource = "MsgAssistPhrase";
				this.MappingName = "MsgAssistPhrase";
			}

			/// <summary>
			/// New rows take an empty string or false for these columns rather than DBNull;
			/// PhraseID gets no default because it is the auto key.
			/// </summary>
			protected override void SetColumnDefaults(DataTable dataTable)
			{
					dataTable.Columns["PhraseName"].DefaultValue = "";
				dataTable.Columns["PhraseText"].DefaultValue = "";
				dataTable.Columns["OneClickAction"].DefaultValue = false;
			}

			public override void AddNew()
			{
				base.AddNew();
			}
			
			/// <summary>
			/// The clause fields are cleared before the base flush, so the next Where or Aggregate
			/// access builds a new clause instead of reusing cached parameters.
			/// </summary>
			public override void FlushData()
			{
				_whereClause = null;
				_aggregateClause = null;				
				base.FlushData();
			}

			/// <summary>
			/// PhraseID is the auto key column, which is why the INSERT text lists only the other
			/// three columns.
			/// </summary>
			public override string GetAutoKeyColumns()
			{
				return "PhraseID";
			}	
			
			/// <summary>
			/// No where parameters are added here; the load uses whatever the Query already holds.
			/// </summary>
			public bool LoadAll()
			{
				return Query.Load();
			}
			
			public virtual bool LoadByPrimaryKey(long PhraseID)
			{
				// The first Where.PhraseID access creates the parameter and adds it to Query; a
				// second call on the same entity reuses that cached parameter and only changes its
				// Value.
				Where.PhraseID.Value = PhraseID;
				return Query.Load();
			}

			#region Columns
			public virtual long PhraseID
			{
				get
				{
					return base.Getlong(ColumnNames.PhraseID);
				}

				set
				{
					base.Setlong(ColumnNames.PhraseID, value);
				}
			}
			
			
			public virtual System.String PhraseName
			{
				get
				{
					return base.Getstring(ColumnNames.PhraseName);
				}

				set
				{
					base.Setstring(ColumnNames.PhraseName, value);
				}
			}
			
			
			public virtual System.String PhraseText
			{
				get
				{
					return base.Getstring(ColumnNames.PhraseText);
				}

				set
				{
					base.Setstring(ColumnNames.PhraseText, value);
				}
			}
			
			
			public virtual System.Boolean OneClickAction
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
			/// The string form maps a null column to an empty string and an empty string back to
			/// null; any other text is converted by SetlongAsString and then stored through the
			/// typed PhraseID setter. A null value is not equal to string.Empty, so it takes the
			/// conversion branch.
			/// </summary>
			public virtual System.String s_PhraseID
			{
				get
				{
					if(this.IsColumnNull(ColumnNames.PhraseID))
						return string.Empty;
					else
						return base.GetlongAsString(ColumnNames.PhraseID);
				}

				set
				{
					if(string.Empty == value)
						this.SetColumnNull(ColumnNames.PhraseID);
					else
						this.PhraseID = base.SetlongAsString(ColumnNames.PhraseID, value);
				}
			}
			
			/// <summary>
			/// Same null and empty rules as s_PhraseID, but the value passes through
			/// SetstringAsString.
			/// </summary>
			public virtual System.String s_PhraseName
			{
				get
				{
					if(this.IsColumnNull(ColumnNames.PhraseName))
						return string.Empty;
					else
						return base.GetstringAsString(ColumnNames.PhraseName);
				}

				set
				{
					if(string.Empty == value)
						this.SetColumnNull(ColumnNames.PhraseName);
					else
						this.PhraseName = base.SetstringAsString(ColumnNames.PhraseName, value);
				}
			}
			
			public virtual System.String s_PhraseText
			{
				get
				{
					if(this.IsColumnNull(ColumnNames.PhraseText))
						return string.Empty;
					else
						return base.GetstringAsString(ColumnNames.PhraseText);
				}

				set
				{
					if(string.Empty == value)
						this.SetColumnNull(ColumnNames.PhraseText);
					else
						this.PhraseText = base.SetstringAsString(ColumnNames.PhraseText, value);
				}
			}
			
			/// <summary>
			/// An empty string clears the flag to null instead of setting it to false; other text
			/// goes through SetboolAsString.
			/// </summary>
			public virtual System.String s_OneClickAction
			{
				get
				{
					if(this.IsColumnNull(ColumnNames.OneClickAction))
						return string.Empty;
					else
						return base.GetboolAsString(ColumnNames.OneClickAction);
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
			/// Lazily created, so an entity that never filters never allocates a WhereClause.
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
			#endregion
			
			#region Aggregate Clause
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
			#endregion
			
			/// <summary>
			/// Each call builds a new SQLiteCommand with its own set of parameter objects.
			/// </summary>
			protected override IDbCommand GetInsertCommand()
			{
				System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = @"INSERT INTO [MsgAssistPhrase]
			(
				[PhraseName],
				[PhraseText],
				[OneClickAction]
			)
			VALUES
			(
				@PhraseName,
				@PhraseText,
				@OneClickAction
			)";
				
				
				CreateParameters(cmd);
				return cmd;
			}
			
			/// <summary>
			/// The row to update is matched by PhraseID, and every parameter reads the row's
			/// Current version.
			/// </summary>
			protected override IDbCommand GetUpdateCommand()
			{
				System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = @"UPDATE [MsgAssistPhrase] SET 
				[PhraseName]=@PhraseName,
				[PhraseText]=@PhraseText,
				[OneClickAction]=@OneClickAction
			WHERE
				[PhraseID]=@PhraseID";
				
				
				CreateParameters(cmd);
				return cmd;
			}
			
			/// <summary>
			/// Only PhraseID is bound, since the WHERE clause is the only place a value is needed.
			/// </summary>
			protected override IDbCommand GetDeleteCommand()
			{
				System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = @"DELETE FROM [MsgAssistPhrase] 
			WHERE
				[PhraseID]=@PhraseID";

				
				// The parameter is bound to the PhraseID column, so its value is read from the row
				// being deleted rather than set by hand.
				SQLiteParameter p;
				p = Parameters.PhraseID;
				cmd.Parameters.Add(p);
				p.SourceColumn = ColumnNames.PhraseID;
				p.SourceVersion = DataRowVersion.Current;
				return cmd;
			}
			
			/// <summary>
			/// Every parameter is named to match the @ placeholders and bound to its column through
			/// SourceColumn, so values are taken from each row as it is written. The same command
			/// object is returned.
			/// </summary>
			private IDbCommand CreateParameters(System.Data.SQLite.SQLiteCommand cmd)
			{
				SQLiteParameter p;
				p = Parameters.PhraseID;
				cmd.Parameters.Add(p);
				p.SourceColumn = ColumnNames.PhraseID;
				p.SourceVersion = DataRowVersion.Current;
				
				p = Parameters.PhraseName;
				cmd.Parameters.Add(p);
				p.SourceColumn = ColumnNames.PhraseName;
				p.SourceVersion = DataRowVersion.Current;
				
				p = Parameters.PhraseText;
				cmd.Parameters.Add(p);
				p.SourceColumn = ColumnNames.PhraseText;
				p.SourceVersion = DataRowVersion.Current;
				
				p = Parameters.OneClickAction;
				cmd.Parameters.Add(p);
				p.SourceColumn = ColumnNames.OneClickAction;
				p.SourceVersion = DataRowVersion.Current;

				return cmd;
			}
			
				#region Parameters
		
			/// <summary>
			/// Each getter returns a new parameter object, so commands never share one
			/// instance.
			/// </summary>
			protected class Parameters
			{
				/// <summary>
				/// Int64 matches the long PhraseID property.
				/// </summary>
				public static SQLiteParameter PhraseID
				{
					get
					{
						return new SQLiteParameter("@PhraseID", DbType.Int64);
					}
				}
				
				public static SQLiteParameter PhraseName
				{
					get
					{
						return new SQLiteParameter("@PhraseName", DbType.String);
					}
				}
				
				public static SQLiteParameter PhraseText
				{
					get
					{
						return new SQLiteParameter("@PhraseText", DbType.String);
					}
				}
				
				/// <summary>
				/// Bound as DbType.Boolean to match the bool OneClickAction property.
				/// </summary>
				public static SQLiteParameter OneClickAction
				{
					get
					{
						return new SQLiteParameter("@OneClickAction", DbType.Boolean);
					}
				}
				
			}
			
				#endregion
				#region Helper Methods
			
				/// <summary>
				/// Column names and property names are identical here, so both lookups map each
				/// name to itself.
				/// </summary>
				public class ColumnNames
				{
					public const string PhraseID = "PhraseID";
					public const string PhraseName = "PhraseName";
					public const string PhraseText = "PhraseText";
					public const string OneClickAction = "OneClickAction";
		
					/// <summary>
					/// The table is filled on the first call. A name that is not one of the four
					/// columns returns null, because a Hashtable gives null for a missing key.
					/// </summary>
					static public string ToPropertyName(string columnName)
					{
						if(ht == null)
						{
							ht = new Hashtable();
							
							ht[PhraseID] = _MsgAssistPhrase.PropertyNames.PhraseID;
							ht[PhraseName] = _MsgAssistPhrase.PropertyNames.PhraseName;
							ht[PhraseText] = _MsgAssistPhrase.PropertyNames.PhraseText;
							ht[OneClickAction] = _MsgAssistPhrase.PropertyNames.OneClickAction;
			
						}
						return (string)ht[columnName];
					}
					
					/// <summary>
					/// Static, so one lookup table is shared by every entity instance.
					/// </summary>
					static Hashtable ht = null;	 
				}
				public class PropertyNames
				{
					public const string PhraseID = "PhraseID";
					public const string PhraseName = "PhraseName";
					public const string PhraseText = "PhraseText";
					public const string OneClickAction = "OneClickAction";
		
					/// <summary>
					/// Same lazy table as ToPropertyName, but built in the other direction; an
					/// unknown property name yields null.
					/// </summary>
					static public string ToColumnName(string propertyName)
					{
						if(ht == null)
						{
							ht = new Hashtable();
							
							ht[PhraseID] = _MsgAssistPhrase.ColumnNames.PhraseID;
							ht[PhraseName] = _MsgAssistPhrase.ColumnNames.PhraseName;
							ht[PhraseText] = _MsgAssistPhrase.ColumnNames.PhraseText;
							ht[OneClickAction] = _MsgAssistPhrase.ColumnNames.OneClickAction;
			
						}
						return (string)ht[propertyName];
					}
					
					static Hashtable ht = null;	 
				}	
				/// <summary>
				/// Names of the s_ string properties, for code that refers to them by name.
				/// </summary>
				public class StringPropertyNames
				{
					public const string PhraseID = "s_PhraseID";
					public const string PhraseName = "s_PhraseName";
					public const string PhraseText = "s_PhraseText";
					public const string OneClickAction = "s_OneClickAction";
		
				}
				#endregion
			
			#region Where Clause
			/// <summary>
			/// There are two ways to filter. The named properties cache one parameter per column,
			/// so repeated access edits the same filter. TearOff adds a new parameter on every
			/// access, which allows two conditions on one column: calling Where.TearOff.PhraseID
			/// twice adds two separate parameters to Query.
			/// </summary>
			public class WhereClause
			{
				public WhereClause(BusinessEntity entity)
				{
					_entity = entity;
				}
				
				/// <summary>
				/// One TearOffWhereParameter is cached per clause; the parameters it creates are
				/// not cached.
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
				public class TearOffWhereParameter
				{
					public TearOffWhereParameter(WhereClause clause)
					{
						_clause = clause;
					}
			
					/// <summary>
					/// Each get creates a new WhereParameter and adds it to the entity's Query
					/// before returning it.
					/// </summary>
					public WhereParameter PhraseID
					{
						get
						{
							// The template comes from Parameters, which creates a new object on
							// each access, so where parameters never share a SQLiteParameter.
							WhereParameter where = new WhereParameter(ColumnNames.PhraseID, _MsgAssistPhrase.Parameters.PhraseID);
							_clause._entity.Query.AddWhereParameter(where);
							return where;
						}
					}
			
					public WhereParameter PhraseName
					{
						get
						{
							WhereParameter where = new WhereParameter(ColumnNames.PhraseName, _MsgAssistPhrase.Parameters.PhraseName);
							_clause._entity.Query.AddWhereParameter(where);
							return where;
						}
					}
			
					public WhereParameter PhraseText
					{
						get
						{
							WhereParameter where = new WhereParameter(ColumnNames.PhraseText, _MsgAssistPhrase.Parameters.PhraseText);
							_clause._entity.Query.AddWhereParameter(where);
							return where;
						}
					}
			
					public WhereParameter OneClickAction
					{
						get
						{
							WhereParameter where = new WhereParameter(ColumnNames.OneClickAction, _MsgAssistPhrase.Parameters.OneClickAction);
							_clause._entity.Query.AddWhereParameter(where);
							return where;
						}
					}
			
					private WhereClause _clause;
				}
				#endregion		
				
				/// <summary>
				/// The first access adds the parameter to Query through TearOff; later accesses
				/// return the same object without adding it again.
				/// </summary>
				public WhereParameter PhraseID
				{
					get 
					{ 
						if(_PhraseID_W == null)
						{
							_PhraseID_W = TearOff.PhraseID;
						}

						return _PhraseID_W;
					}
				}
				
				public WhereParameter PhraseName
				{
					get 
					{ 
						if(_PhraseName_W == null)
						{
							_PhraseName_W = TearOff.PhraseName;
						}

						return _PhraseName_W;
					}
				}
				
				public WhereParameter PhraseText
				{
					get 
					{ 
						if(_PhraseText_W == null)
						{
							_PhraseText_W = TearOff.PhraseText;
						}

						return _PhraseText_W;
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
				/// Clears the four cached parameters and flushes the Query's where list, so the
				/// next property access creates and registers a new parameter.
				/// </summary>
				public void WhereClauseReset()
				{
					_PhraseID_W = null;
					_PhraseName_W = null;
					_PhraseText_W = null;
					_OneClickAction_W = null;


					_entity.Query.FlushWhereParameters();
				}
				
				/// <summary>
				/// These fields are null until their property is first read, and WhereClauseReset
				/// sets them back to null.
				/// </summary>
				private MyGeneration.dOOdads.sqlite.WhereParameter _PhraseID_W;
				private MyGeneration.dOOdads.sqlite.WhereParameter _PhraseName_W;
				private MyGeneration.dOOdads.sqlite.WhereParameter _PhraseText_W;
				private MyGeneration.dOOdads.sqlite.WhereParameter _OneClickAction_W;
				/// <summary>
				/// The entity whose Query receives every parameter this clause creates.
				/// </summary>
				private BusinessEntity _entity;
				private TearOffWhereParameter _tearOff;
				

			}
			#endregion
			
			#region Aggregate Clause
			/// <summary>
			/// Works the same way as WhereClause, but registers AggregateParameters through
			/// AddAggregateParameter.
			/// </summary>
			public class AggregateClause
			{
				public AggregateClause(BusinessEntity entity)
				{
					_entity = entity;
				}
				
				/// <summary>
				/// Cached once per clause; each column property on it creates and adds a new
				/// aggregate parameter.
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
				public class TearOffAggregateParameter
				{
					public TearOffAggregateParameter(AggregateClause clause)
					{
						_clause = clause;
					}
			
					public AggregateParameter PhraseID
					{
						get
						{
							// Each access adds another aggregate to the Query, so reading it twice
							// registers two aggregates on PhraseID.
							AggregateParameter aggregate = new AggregateParameter(ColumnNames.PhraseID, _MsgAssistPhrase.Parameters.PhraseID);
							_clause._entity.Query.AddAggregateParameter(aggregate);
							return aggregate;
						}
					}
			
					public AggregateParameter PhraseName
					{
						get
						{
							AggregateParameter aggregate = new AggregateParameter(ColumnNames.PhraseName, _MsgAssistPhrase.Parameters.PhraseName);
							_clause._entity.Query.AddAggregateParameter(aggregate);
							return aggregate;
						}
					}
			
					public AggregateParameter PhraseText
					{
						get
						{
							AggregateParameter aggregate = new AggregateParameter(ColumnNames.PhraseText, _MsgAssistPhrase.Parameters.PhraseText);
							_clause._entity.Query.AddAggregateParameter(aggregate);
							return aggregate;
						}
					}
			
					public AggregateParameter OneClickAction
					{
						get
						{
							AggregateParameter aggregate = new AggregateParameter(ColumnNames.OneClickAction, _MsgAssistPhrase.Parameters.OneClickAction);
							_clause._entity.Query.AddAggregateParameter(aggregate);
							return aggregate;
						}
					}
			
					private AggregateClause _clause;
				}
				#endregion		
				
				/// <summary>
				/// The first access registers the aggregate; later accesses return the cached one,
				/// so it is counted once.
				/// </summary>
				public AggregateParameter PhraseID
				{
					get 
					{ 
						if(_PhraseID_W == null)
						{
							_PhraseID_W = TearOff.PhraseID;
						}

						return _PhraseID_W;
					}
				}
				
				public AggregateParameter PhraseName
				{
					get 
					{ 
						if(_PhraseName_W == null)
						{
							_PhraseName_W = TearOff.PhraseName;
						}

						return _PhraseName_W;
					}
				}
				
				public AggregateParameter PhraseText
				{
					get 
					{ 
						if(_PhraseText_W == null)
						{
							_PhraseText_W = TearOff.PhraseText;
						}

						return _PhraseText_W;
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
				/// Clears the cached aggregate parameters and the Query's aggregate list together,
				/// so the next access registers a new one.
				/// </summary>
				public void AggregateClauseReset()
				{
					_PhraseID_W = null;
					_PhraseName_W = null;
					_PhraseText_W = null;
					_OneClickAction_W = null;

					_entity.Query.FlushAggregateParameters();
				}
				
				/// <summary>
				/// These fields hold aggregate parameters and are set back to null by
				/// AggregateClauseReset.
				/// </summary>
				private MyGeneration.dOOdads.sqlite.AggregateParameter _PhraseID_W;
				private MyGeneration.dOOdads.sqlite.AggregateParameter _PhraseName_W;
				private MyGeneration.dOOdads.sqlite.AggregateParameter _PhraseText_W;
				private MyGeneration.dOOdads.sqlite.AggregateParameter _OneClickAction_W;
				private BusinessEntity _entity;
				private TearOffAggregateParameter _tearOff;
				

			}
			#endregion
		}
	}
