/*
 * Maps the SQLite table MsgAssistFile onto a data entity. It exposes typed and string-form
 * properties for each column of the current row, a filter and aggregate builder, and overrides
 * that build the insert, update and delete commands. Column access goes through the ColumnNames
 * constants into the base class getters and setters. Where and Aggregate lazily create clause
 * objects. Each clause creates a column's parameter once through its TearOff, registers it on the
 * base Query, and caches it until the clause is reset. FlushData drops both clause objects, so the
 * next filter starts from a fresh clause.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
	public abstract class _MsgAssistFile : MyGeneration.dOOdads.sqlite.SQLiteEntity
	{
		public _MsgAssistFile()
		{
			// Both are set to the same table name that the SQL in the command builders below uses.
			this.QuerySource = "MsgAssistFile";
			this.MappingName = "MsgAssistFile";
		}

		/// <summary>
		/// Gives every column except FileID a non-null default, so a new row starts with empty
		/// strings and OneClickAction false instead of DBNull. FileID gets no default because it is
		/// the auto key named by GetAutoKeyColumns.
		/// </summary>
		protected override void SetColumnDefaults(System.Data.DataTable dataTable)
		{
			// The table must already contain these five columns. A missing column makes the
			// DataColumnCollection indexer return null, and the assignment then throws.
			dataTable.Columns["FileName"].DefaultValue = "";
			dataTable.Columns["FileDescription"].DefaultValue = "";
			dataTable.Columns["FilePath"].DefaultValue = "";
			dataTable.Columns["OriginalFileName"].DefaultValue = "";
			dataTable.Columns["OneClickAction"].DefaultValue = false;
		}

		public override void AddNew()
		{
			base.AddNew();
		}

		/// <summary>
		/// Drops the cached clause objects before the base flush. Where and Aggregate then build
		/// new ones on next use, instead of handing back parameter caches built before the flush.
		/// </summary>
		public override void FlushData()
		{
			this._whereClause = null;
			this._aggregateClause = null;
			base.FlushData();
		}

		/// <summary>
		/// Names FileID as the auto-numbered key column, which is why the INSERT below leaves it
		/// out of its column list.
		/// </summary>
		public override string GetAutoKeyColumns() 
		{
			return "FileID";
		}

		/// <summary>
		/// Loads through Query without adding any filter. This method does not clear where
		/// parameters added earlier.
		/// </summary>
		public bool LoadAll()
		{
			return this.Query.Load();
		}

		/// <summary>
		/// The first read of Where.FileID creates the parameter and registers it on Query. Later
		/// calls reuse that cached parameter and only overwrite its Value. Calling with 5 and then
		/// 7 therefore leaves a single FileID parameter holding 7, not two parameters.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 FileID)
		{
			this.Where.FileID.Value = FileID;
			return this.Query.Load();
		}

		#region Columns

		/// <summary>
		/// Typed column properties read and write the current row through the base getters and
		/// setters, keyed by ColumnNames. The s_ properties below check IsColumnNull before reading
		/// through these helpers.
		/// </summary>
		public virtual System.Int64 FileID
		{
			get
			{
				return this.Getlong(ColumnNames.FileID);
			}
			set
			{
				this.Setlong(ColumnNames.FileID, value);
			}
		}
		
		public virtual System.String FileName
		{
			get
			{
				return this.Getstring(ColumnNames.FileName);
			}
			set
			{
				this.Setstring(ColumnNames.FileName, value);
			}
		}
		
		public virtual System.String FileDescription
		{
			get
			{
				return this.Getstring(ColumnNames.FileDescription);
			}
			set
			{
				this.Setstring(ColumnNames.FileDescription, value);
			}
		}
		
		public virtual System.String FilePath
		{
			get
			{
				return this.Getstring(ColumnNames.FilePath);
			}
			set
			{
				this.Setstring(ColumnNames.FilePath, value);
			}
		}
		
		public virtual System.String OriginalFileName
		{
			get
			{
				return this.Getstring(ColumnNames.OriginalFileName);
			}
			set
			{
				this.Setstring(ColumnNames.OriginalFileName, value);
			}
		}
		
		public virtual System.Boolean OneClickAction
		{
			get
			{
				return this.Getbool(ColumnNames.OneClickAction);
			}
			set
			{
				this.Setbool(ColumnNames.OneClickAction, value);
			}
		}

		#endregion
		
		#region String Properties

		/// <summary>
		/// String form of FileID: a null cell reads as an empty string, and assigning an empty
		/// string sets the cell null. Any other text goes through SetlongAsString, and its result
		/// is stored through the typed FileID setter.
		/// </summary>
		public virtual System.String s_FileID
		{
			get
			{
				return this.IsColumnNull(ColumnNames.FileID) ? string.Empty : this.GetlongAsString(ColumnNames.FileID);
			}
			set
			{
				// A null value is not equal to string.Empty, so it takes the else branch rather
				// than nulling the column.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FileID);
				else
					this.FileID = this.SetlongAsString(ColumnNames.FileID, value);
			}
		}
		
		/// <summary>
		/// Same pattern as s_FileID for a text column. An empty string written here is stored as
		/// null, not as the "" that SetColumnDefaults gives new rows.
		/// </summary>
		public virtual System.String s_FileName
		{
			get
			{
				return this.IsColumnNull(ColumnNames.FileName) ? string.Empty : this.GetstringAsString(ColumnNames.FileName);
			}
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FileName);
				else
					this.FileName = this.SetstringAsString(ColumnNames.FileName, value);
			}
		}
		
		public virtual System.String s_FileDescription
		{
			get
			{
				return this.IsColumnNull(ColumnNames.FileDescription) ? string.Empty : this.GetstringAsString(ColumnNames.FileDescription);
			}
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FileDescription);
				else
					this.FileDescription = this.SetstringAsString(ColumnNames.FileDescription, value);
			}
		}
		
		public virtual System.String s_FilePath
		{
			get
			{
				return this.IsColumnNull(ColumnNames.FilePath) ? string.Empty : this.GetstringAsString(ColumnNames.FilePath);
			}
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FilePath);
				else
					this.FilePath = this.SetstringAsString(ColumnNames.FilePath, value);
			}
		}
		
		public virtual System.String s_OriginalFileName
		{
			get
			{
				return this.IsColumnNull(ColumnNames.OriginalFileName) ? string.Empty : this.GetstringAsString(ColumnNames.OriginalFileName);
			}
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.OriginalFileName);
				else
					this.OriginalFileName = this.SetstringAsString(ColumnNames.OriginalFileName, value);
			}
		}
		
		/// <summary>
		/// Text goes through SetboolAsString. An empty string nulls the column rather than storing
		/// false, which is the column's default.
		/// </summary>
		public virtual System.String s_OneClickAction
		{
			get
			{
				return this.IsColumnNull(ColumnNames.OneClickAction) ? string.Empty : this.GetboolAsString(ColumnNames.OneClickAction);
			}
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.OneClickAction);
				else
					this.OneClickAction = this.SetboolAsString(ColumnNames.OneClickAction, value);
			}
		}		

		#endregion

		#region Where Clause
		/// <summary>
		/// Created on first use and kept until FlushData sets the field back to null.
		/// </summary>
		public _MsgAssistFile.WhereClause Where
		{
			get
			{
				if(_whereClause == null)
					_whereClause = new _MsgAssistFile.WhereClause(this);
				
				return _whereClause;
			}
		}

		private _MsgAssistFile.WhereClause _whereClause = null;
		

		/// <summary>
		/// Holds one cached WhereParameter per column. The first read of a column property creates
		/// it through TearOff, which also registers it on the entity's Query. Later reads return
		/// that same object, so setting Where.FileName.Value twice changes one condition rather
		/// than adding a second.
		/// </summary>
		public class WhereClause
		{
			public WhereClause(MyGeneration.dOOdads.sqlite.BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// One TearOff per clause, created on first use and kept for the clause's lifetime.
			/// </summary>
			public _MsgAssistFile.WhereClause.TearOffWhereParameter TearOff
			{
				get
				{
					if(_tearOff == null)
						_tearOff = new _MsgAssistFile.WhereClause.TearOffWhereParameter(this);
					
					return _tearOff;
				}
			}

			public MyGeneration.dOOdads.sqlite.WhereParameter FileID
			{ 
				get
				{
					if(_FileID_W == null)
						_FileID_W = TearOff.FileID;
						
					return _FileID_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.WhereParameter FileName
			{ 
				get
				{
					if(_FileName_W == null)
						_FileName_W = TearOff.FileName;
						
					return _FileName_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.WhereParameter FileDescription
			{ 
				get
				{
					if(_FileDescription_W == null)
						_FileDescription_W = TearOff.FileDescription;
						
					return _FileDescription_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.WhereParameter FilePath
			{ 
				get
				{
					if(_FilePath_W == null)
						_FilePath_W = TearOff.FilePath;
						
					return _FilePath_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.WhereParameter OriginalFileName
			{ 
				get
				{
					if(_OriginalFileName_W == null)
						_OriginalFileName_W = TearOff.OriginalFileName;
						
					return _OriginalFileName_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.WhereParameter OneClickAction
			{ 
				get
				{
					if(_OneClickAction_W == null)
						_OneClickAction_W = TearOff.OneClickAction;
						
					return _OneClickAction_W;
				}
			}

			/// <summary>
			/// Each cache field stays null until its property is first read, and WhereClauseReset
			/// sets it back to null.
			/// </summary>
			private MyGeneration.dOOdads.sqlite.WhereParameter _FileID_W = null;
			private MyGeneration.dOOdads.sqlite.WhereParameter _FileName_W = null;
			private MyGeneration.dOOdads.sqlite.WhereParameter _FileDescription_W = null;
			private MyGeneration.dOOdads.sqlite.WhereParameter _FilePath_W = null;
			private MyGeneration.dOOdads.sqlite.WhereParameter _OriginalFileName_W = null;
			private MyGeneration.dOOdads.sqlite.WhereParameter _OneClickAction_W = null;

			/// <summary>
			/// Clears both sides: the cached parameters here and the ones registered on Query.
			/// Clearing only Query would leave these properties returning parameters that Query no
			/// longer holds.
			/// </summary>
			public void WhereClauseReset()
			{
				_FileID_W = null;
				_FileName_W = null;
				_FileDescription_W = null;
				_FilePath_W = null;
				_OriginalFileName_W = null;
				_OneClickAction_W = null;
				this._entity.Query.FlushWhereParameters();
			}

			/// <summary>
			/// Typed as BusinessEntity, so the clause reaches only the entity's Query, which the
			/// tear-off uses to register parameters.
			/// </summary>
			private MyGeneration.dOOdads.sqlite.BusinessEntity _entity;
			private _MsgAssistFile.WhereClause.TearOffWhereParameter _tearOff;

			/// <summary>
			/// Unlike WhereClause, this class does not cache. Every property read builds a new
			/// WhereParameter and adds it to Query, so reading TearOff.FileID twice registers two
			/// FileID parameters and lets one column be filtered twice.
			/// </summary>
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(_MsgAssistFile.WhereClause clause)
				{
					this._clause = clause;
				}
				
				public MyGeneration.dOOdads.sqlite.WhereParameter FileID
				{
					get
					{
						// Pairs the column name with a fresh SQLiteParameter from
						// Parameters.FileID, so no two where parameters share a parameter object.
						MyGeneration.dOOdads.sqlite.WhereParameter param = new MyGeneration.dOOdads.sqlite.WhereParameter(ColumnNames.FileID, Parameters.FileID);
						this._clause._entity.Query.AddWhereParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.WhereParameter FileName
				{
					get
					{
						MyGeneration.dOOdads.sqlite.WhereParameter param = new MyGeneration.dOOdads.sqlite.WhereParameter(ColumnNames.FileName, Parameters.FileName);
						this._clause._entity.Query.AddWhereParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.WhereParameter FileDescription
				{
					get
					{
						MyGeneration.dOOdads.sqlite.WhereParameter param = new MyGeneration.dOOdads.sqlite.WhereParameter(ColumnNames.FileDescription, Parameters.FileDescription);
						this._clause._entity.Query.AddWhereParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.WhereParameter FilePath
				{
					get
					{
						MyGeneration.dOOdads.sqlite.WhereParameter param = new MyGeneration.dOOdads.sqlite.WhereParameter(ColumnNames.FilePath, Parameters.FilePath);
						this._clause._entity.Query.AddWhereParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.WhereParameter OriginalFileName
				{
					get
					{
						MyGeneration.dOOdads.sqlite.WhereParameter param = new MyGeneration.dOOdads.sqlite.WhereParameter(ColumnNames.OriginalFileName, Parameters.OriginalFileName);
						this._clause._entity.Query.AddWhereParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.WhereParameter OneClickAction
				{
					get
					{
						MyGeneration.dOOdads.sqlite.WhereParameter param = new MyGeneration.dOOdads.sqlite.WhereParameter(ColumnNames.OneClickAction, Parameters.OneClickAction);
						this._clause._entity.Query.AddWhereParameter(param);
						return param;
					}
				}
			
				private _MsgAssistFile.WhereClause _clause;
			}
		}
		#endregion

		#region Aggregate Clause
		/// <summary>
		/// Same lazy pattern as Where, with its own clause object, which FlushData also drops.
		/// </summary>
		public _MsgAssistFile.AggregateClause Aggregate
		{
			get
			{
				if(_aggregateClause == null)
					_aggregateClause = new _MsgAssistFile.AggregateClause(this);
				
				return _aggregateClause;
			}
		}

		private _MsgAssistFile.AggregateClause _aggregateClause = null;
		

		/// <summary>
		/// Mirrors WhereClause for AggregateParameter. Each column gets one cached parameter, which
		/// is registered on Query through AddAggregateParameter the first time it is read.
		/// </summary>
		public class AggregateClause
		{
			public AggregateClause(MyGeneration.dOOdads.sqlite.BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			public _MsgAssistFile.AggregateClause.TearOffAggregateParameter TearOff
			{
				get
				{
					if(_tearOff == null)
						_tearOff = new _MsgAssistFile.AggregateClause.TearOffAggregateParameter(this);
					
					return _tearOff;
				}
			}

			public MyGeneration.dOOdads.sqlite.AggregateParameter FileID
			{ 
				get
				{
					if(_FileID_W == null)
						_FileID_W = TearOff.FileID;
						
					return _FileID_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.AggregateParameter FileName
			{ 
				get
				{
					if(_FileName_W == null)
						_FileName_W = TearOff.FileName;
						
					return _FileName_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.AggregateParameter FileDescription
			{ 
				get
				{
					if(_FileDescription_W == null)
						_FileDescription_W = TearOff.FileDescription;
						
					return _FileDescription_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.AggregateParameter FilePath
			{ 
				get
				{
					if(_FilePath_W == null)
						_FilePath_W = TearOff.FilePath;
						
					return _FilePath_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.AggregateParameter OriginalFileName
			{ 
				get
				{
					if(_OriginalFileName_W == null)
						_OriginalFileName_W = TearOff.OriginalFileName;
						
					return _OriginalFileName_W;
				}
			}
			
			public MyGeneration.dOOdads.sqlite.AggregateParameter OneClickAction
			{ 
				get
				{
					if(_OneClickAction_W == null)
						_OneClickAction_W = TearOff.OneClickAction;
						
					return _OneClickAction_W;
				}
			}

			private MyGeneration.dOOdads.sqlite.AggregateParameter _FileID_W = null;
			private MyGeneration.dOOdads.sqlite.AggregateParameter _FileName_W = null;
			private MyGeneration.dOOdads.sqlite.AggregateParameter _FileDescription_W = null;
			private MyGeneration.dOOdads.sqlite.AggregateParameter _FilePath_W = null;
			private MyGeneration.dOOdads.sqlite.AggregateParameter _OriginalFileName_W = null;
			private MyGeneration.dOOdads.sqlite.AggregateParameter _OneClickAction_W = null;

			/// <summary>
			/// Clears the cached aggregate parameters and the ones on Query together, so no
			/// property keeps returning a parameter that Query has dropped.
			/// </summary>
			public void AggregateClauseReset()
			{
				_FileID_W = null;
				_FileName_W = null;
				_FileDescription_W = null;
				_FilePath_W = null;
				_OriginalFileName_W = null;
				_OneClickAction_W = null;
				this._entity.Query.FlushAggregateParameters();
			}

			private MyGeneration.dOOdads.sqlite.BusinessEntity _entity;
			private _MsgAssistFile.AggregateClause.TearOffAggregateParameter _tearOff;

			/// <summary>
			/// Builds and registers a new AggregateParameter on every read, so the same column can
			/// carry more than one aggregate.
			/// </summary>
			public class TearOffAggregateParameter
			{
				public TearOffAggregateParameter(_MsgAssistFile.AggregateClause clause)
				{
					this._clause = clause;
				}
				
				public MyGeneration.dOOdads.sqlite.AggregateParameter FileID
				{
					get
					{
						MyGeneration.dOOdads.sqlite.AggregateParameter param = new MyGeneration.dOOdads.sqlite.AggregateParameter(ColumnNames.FileID, Parameters.FileID);
						this._clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.AggregateParameter FileName
				{
					get
					{
						MyGeneration.dOOdads.sqlite.AggregateParameter param = new MyGeneration.dOOdads.sqlite.AggregateParameter(ColumnNames.FileName, Parameters.FileName);
						this._clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.AggregateParameter FileDescription
				{
					get
					{
						MyGeneration.dOOdads.sqlite.AggregateParameter param = new MyGeneration.dOOdads.sqlite.AggregateParameter(ColumnNames.FileDescription, Parameters.FileDescription);
						this._clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.AggregateParameter FilePath
				{
					get
					{
						MyGeneration.dOOdads.sqlite.AggregateParameter param = new MyGeneration.dOOdads.sqlite.AggregateParameter(ColumnNames.FilePath, Parameters.FilePath);
						this._clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.AggregateParameter OriginalFileName
				{
					get
					{
						MyGeneration.dOOdads.sqlite.AggregateParameter param = new MyGeneration.dOOdads.sqlite.AggregateParameter(ColumnNames.OriginalFileName, Parameters.OriginalFileName);
						this._clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}
			
				public MyGeneration.dOOdads.sqlite.AggregateParameter OneClickAction
				{
					get
					{
						MyGeneration.dOOdads.sqlite.AggregateParameter param = new MyGeneration.dOOdads.sqlite.AggregateParameter(ColumnNames.OneClickAction, Parameters.OneClickAction);
						this._clause._entity.Query.AddAggregateParameter(param);
						return param;
					}
				}
			
				private _MsgAssistFile.AggregateClause _clause;
			}
		}
		#endregion

		/// <summary>
		/// Lists only the five non-key columns. FileID is left out because it is the auto key named
		/// by GetAutoKeyColumns.
		/// </summary>
		protected override System.Data.IDbCommand GetInsertCommand()
		{
			System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = @"INSERT INTO [MsgAssistFile]
			(
				[FileName],
				[FileDescription],
				[FilePath],
				[OriginalFileName],
				[OneClickAction]
			)
			VALUES
			(
				@FileName,
				@FileDescription,
				@FilePath,
				@OriginalFileName,
				@OneClickAction
			)";
			// Ties each @name to the same-named column of the row being saved, using the row's
			// current values.
			this.CreateParameters(cmd);
			return cmd;
		}

		protected override System.Data.IDbCommand GetUpdateCommand()
		{
			System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			// Writes all five non-key columns and matches the row on FileID, so an update rewrites
			// every column even if only one changed.
			cmd.CommandText = @"UPDATE [MsgAssistFile] SET 
				[FileName]=@FileName,
				[FileDescription]=@FileDescription,
				[FilePath]=@FilePath,
				[OriginalFileName]=@OriginalFileName,
				[OneClickAction]=@OneClickAction
			WHERE
				[FileID]=@FileID";
			// The shared parameter set supplies @FileID for the WHERE as well as the SET values.
			this.CreateParameters(cmd);
			return cmd;
		}

		/// <summary>
		/// Only the key is bound. The row to delete is matched on FileID from the row's original
		/// version.
		/// </summary>
		protected override System.Data.IDbCommand GetDeleteCommand()
		{
			System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = @"DELETE FROM [MsgAssistFile] 
			WHERE
				[FileID]=@FileID";
			int idx;
			idx = cmd.Parameters.Add(Parameters.FileID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FileID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			return cmd;
		}
	
		/// <summary>
		/// Adds one parameter for each of the six columns. Each is tied by SourceColumn to its
		/// DataTable column and reads the Current row version, which is how an ADO.NET data adapter
		/// fills a parameter from each row it saves. It returns the same command it was given.
		/// </summary>
		private System.Data.IDbCommand CreateParameters(System.Data.SQLite.SQLiteCommand cmd)
		{
			int idx;
			
			idx = cmd.Parameters.Add(Parameters.FileID);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FileID;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.FileName);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FileName;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.FileDescription);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FileDescription;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.FilePath);
			cmd.Parameters[idx].SourceColumn = ColumnNames.FilePath;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.OriginalFileName);
			cmd.Parameters[idx].SourceColumn = ColumnNames.OriginalFileName;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.OneClickAction);
			cmd.Parameters[idx].SourceColumn = ColumnNames.OneClickAction;
			cmd.Parameters[idx].SourceVersion = DataRowVersion.Current;

			
			return cmd;
		}
		
		/// <summary>
		/// Each getter returns a new SQLiteParameter on every call, so no two commands or filter
		/// parameters share one object. The DbType is Int64 for the key, String for the text
		/// columns and Boolean for the flag.
		/// </summary>
		protected class Parameters
		{
			public static System.Data.SQLite.SQLiteParameter FileID
			{
				get
				{
					return new System.Data.SQLite.SQLiteParameter("@FileID", DbType.Int64);
				}
			}
			
			public static System.Data.SQLite.SQLiteParameter FileName
			{
				get
				{
					return new System.Data.SQLite.SQLiteParameter("@FileName", DbType.String);
				}
			}
			
			public static System.Data.SQLite.SQLiteParameter FileDescription
			{
				get
				{
					return new System.Data.SQLite.SQLiteParameter("@FileDescription", DbType.String);
				}
			}
			
			public static System.Data.SQLite.SQLiteParameter FilePath
			{
				get
				{
					return new System.Data.SQLite.SQLiteParameter("@FilePath", DbType.String);
				}
			}
			
			public static System.Data.SQLite.SQLiteParameter OriginalFileName
			{
				get
				{
					return new System.Data.SQLite.SQLiteParameter("@OriginalFileName", DbType.String);
				}
			}
			
			public static System.Data.SQLite.SQLiteParameter OneClickAction
			{
				get
				{
					return new System.Data.SQLite.SQLiteParameter("@OneClickAction", DbType.Boolean);
				}
			}

		}
		#region ColumnNames
		/// <summary>
		/// Constants for the DataTable column names used by the getters, setters and commands. Each
		/// column name here equals its property name.
		/// </summary>
		public class ColumnNames
		{ 
			public const string FileID = "FileID";
			public const string FileName = "FileName";
			public const string FileDescription = "FileDescription";
			public const string FilePath = "FilePath";
			public const string OriginalFileName = "OriginalFileName";
			public const string OneClickAction = "OneClickAction";

			/// <summary>
			/// Builds the lookup table on first call and keeps it in the static ht. A name that is
			/// not one of the six returns null, because the Hashtable indexer yields null for a
			/// missing key and the cast passes null through. For example, ToPropertyName("FileID")
			/// gives "FileID", while ToPropertyName("Size") gives null.
			/// </summary>
			static public string ToPropertyName(string columnName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
				
					ht[FileID] = _MsgAssistFile.PropertyNames.FileID;
					ht[FileName] = _MsgAssistFile.PropertyNames.FileName;
					ht[FileDescription] = _MsgAssistFile.PropertyNames.FileDescription;
					ht[FilePath] = _MsgAssistFile.PropertyNames.FilePath;
					ht[OriginalFileName] = _MsgAssistFile.PropertyNames.OriginalFileName;
					ht[OneClickAction] = _MsgAssistFile.PropertyNames.OneClickAction;

				}

				return (string)ht[columnName];
			}

			static private Hashtable ht = null; 
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Names of the typed properties, each equal to its column name, so both lookup tables map
		/// every name to itself.
		/// </summary>
		public class PropertyNames
		{ 
			public const string FileID = "FileID";
			public const string FileName = "FileName";
			public const string FileDescription = "FileDescription";
			public const string FilePath = "FilePath";
			public const string OriginalFileName = "OriginalFileName";
			public const string OneClickAction = "OneClickAction";

			/// <summary>
			/// Reverse of ToPropertyName, built lazily the same way. An unknown
			/// property name returns null.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
				
					ht[FileID] = _MsgAssistFile.ColumnNames.FileID;
					ht[FileName] = _MsgAssistFile.ColumnNames.FileName;
					ht[FileDescription] = _MsgAssistFile.ColumnNames.FileDescription;
					ht[FilePath] = _MsgAssistFile.ColumnNames.FilePath;
					ht[OriginalFileName] = _MsgAssistFile.ColumnNames.OriginalFileName;
					ht[OneClickAction] = _MsgAssistFile.ColumnNames.OneClickAction;

				}

				return (string)ht[propertyName];
			}

			/// <summary>
			/// Separate from ColumnNames.ht; each class fills its own table on its first lookup.
			/// </summary>
			static private Hashtable ht = null; 
		}
		#endregion	
		
		#region StringPropertyNames

		/// <summary>
		/// Names of the string-form properties, one per column, each the property name with the s_
		/// prefix.
		/// </summary>
		public class StringPropertyNames
		{ 
			public const string FileID = "s_FileID";
			public const string FileName = "s_FileName";
			public const string FileDescription = "s_FileDescription";
			public const string FilePath = "s_FilePath";
			public const string OriginalFileName = "s_OriginalFileName";
			public const string OneClickAction = "s_OneClickAction";
		}
		#endregion
	}
}
