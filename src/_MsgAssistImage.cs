/*
 * Maps rows of the SQLite table MsgAssistImage onto a dOOdads SQLiteEntity, with typed and
 * string-form accessors for nine columns and the insert, update and delete commands used when
 * saving. Where and Aggregate return clause objects that are built on first read. Reading their
 * column properties registers parameters on the entity's Query, so a caller sets values on those
 * parameters and then calls Query.Load, as LoadByPrimaryKey does. FlushData drops both cached
 * clauses, so the next read builds fresh ones. The nested ColumnNames and Parameters classes link
 * the DataTable columns, the C# properties and the @-placeholders in the SQL text.
 */
using System;
using System.Data;
using System.Data.SQLite;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
	/// <summary>
	/// Abstract, so it is used through a derived class. ImageID is the auto-assigned key and
	/// appears in no insert column list here.
	/// </summary>
	public abstract class _MsgAssistImage : SQLiteEntity
	{
		/// <summary>
		/// Built on the first read of Where and nulled by FlushData. It holds the cached per-column
		/// where parameters.
		/// </summary>
		private WhereClause _whereClause;
		/// <summary>
		/// Built on the first read of Aggregate and nulled by FlushData, like _whereClause.
		/// </summary>
		private AggregateClause _aggregateClause;

		/// <summary>
		/// QuerySource and MappingName both name the table. The SQL in the Get*Command methods also
		/// names [MsgAssistImage] directly, so renaming the table means changing both places.
		/// </summary>
		public _MsgAssistImage()
		{
			this.QuerySource = "MsgAssistImage";
			this.MappingName = "MsgAssistImage";
		}

		#region SetDefaults
		
		/// <summary>
		/// Gives a default to every column except ImageID, which GetAutoKeyColumns reports as the
		/// database-assigned key. String columns start as empty text rather than database null.
		/// </summary>
		protected override void SetColumnDefaults(DataTable dataTable)
		{
			dataTable.Columns["Index"].DefaultValue = 0;
			dataTable.Columns["ImageName"].DefaultValue = "";
			dataTable.Columns["Description"].DefaultValue = "";
			dataTable.Columns["ThumbPath"].DefaultValue = "";
			dataTable.Columns["FilePath"].DefaultValue = "";
			dataTable.Columns["Height"].DefaultValue = 0;
			dataTable.Columns["Width"].DefaultValue = 0;
			dataTable.Columns["OneClickAction"].DefaultValue = false;
		}
		#endregion
		
		#region AddNew Method
		
		public override void AddNew()
		{ 			
			base.AddNew();
			
		}
		#endregion
		
		#region FlushData Method
		
		public override void FlushData()
		{ 			
			// Nulling both clauses before the base flush means the next Where or Aggregate read
			// builds a new clause with empty per-column caches. Without this, reads would return
			// parameters cached before the flush.
			this._whereClause = null;
			this._aggregateClause = null;		
			base.FlushData();
		}
		#endregion	

		#region GetAutoKeyColumns Method
		
		/// <summary>
		/// Names the column the database fills in. The insert command leaves it out of both its
		/// column list and its value list.
		/// </summary>
		public override string GetAutoKeyColumns()
		{ 			
			return "ImageID";
		}
		#endregion

		#region LoadAll Method
		
		/// <summary>
		/// Adds no where parameter itself. Whatever filter parameters are already on Query are left
		/// as they are when it loads.
		/// </summary>
		public bool LoadAll()
		{ 			
			return this.Query.Load();			
		}
		#endregion

		#region LoadByPrimaryKey Method
		
		/// <summary>
		/// The first read of Where.ImageID creates the parameter and registers it on Query. Later
		/// calls reuse that cached parameter and only overwrite its Value, so calling this with 5
		/// and then 9 loads by 9 without adding a second ImageID condition. Other Where parameters
		/// set earlier stay registered.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long ImageID)
		{
			this.Where.ImageID.Value = ImageID;
			return this.Query.Load();
		}
		#endregion
		
		#region Properties
		
				
		/// <summary>
		/// The typed accessors read and write the current row through the base Get/Set helpers,
		/// keyed by the ColumnNames constants.
		/// </summary>
		public virtual long ImageID
		{
			get { return base.Getlong(ColumnNames.ImageID); }
			set { base.Setlong(ColumnNames.ImageID, value); }
		}
		
		public virtual int Index
		{
			get { return base.Getint(ColumnNames.Index); }
			set { base.Setint(ColumnNames.Index, value); }
		}
		
		public virtual string ImageName
		{
			get { return base.Getstring(ColumnNames.ImageName); }
			set { base.Setstring(ColumnNames.ImageName, value); }
		}
		
		public virtual string Description
		{
			get { return base.Getstring(ColumnNames.Description); }
			set { base.Setstring(ColumnNames.Description, value); }
		}
		
		public virtual string ThumbPath
		{
			get { return base.Getstring(ColumnNames.ThumbPath); }
			set { base.Setstring(ColumnNames.ThumbPath, value); }
		}
		
		public virtual string FilePath
		{
			get { return base.Getstring(ColumnNames.FilePath); }
			set { base.Setstring(ColumnNames.FilePath, value); }
		}
		
		public virtual int Height
		{
			get { return base.Getint(ColumnNames.Height); }
			set { base.Setint(ColumnNames.Height, value); }
		}
		
		public virtual int Width
		{
			get { return base.Getint(ColumnNames.Width); }
			set { base.Setint(ColumnNames.Width, value); }
		}
		
		public virtual bool OneClickAction
		{
			get { return base.Getbool(ColumnNames.OneClickAction); }
			set { base.Setbool(ColumnNames.OneClickAction, value); }
		}
		
		
		/// <summary>
		/// The getter returns "" for a database null. In the setter, "" nulls the column and any
		/// other text is passed to SetlongAsString, whose result is stored through the typed
		/// property. For example, "" nulls ImageID, while "12" goes through SetlongAsString. A null
		/// string is not equal to string.Empty, so it takes the converting branch rather than
		/// nulling the column.
		/// </summary>
		public virtual string s_ImageID
		{
			get { return (this.IsColumnNull(ColumnNames.ImageID)) ? string.Empty : base.GetlongAsString(ColumnNames.ImageID); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ImageID);
				else
					this.ImageID = base.SetlongAsString(ColumnNames.ImageID, value);
			}
		}				
		
		/// <summary>
		/// Same null-for-empty rule as s_ImageID, with int conversion through SetintAsString.
		/// </summary>
		public virtual string s_Index
		{
			get { return (this.IsColumnNull(ColumnNames.Index)) ? string.Empty : base.GetintAsString(ColumnNames.Index); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Index);
				else
					this.Index = base.SetintAsString(ColumnNames.Index, value);
			}
		}
		
		/// <summary>
		/// For string columns "" still means null, so assigning "" stores database null, not the
		/// empty text SetColumnDefaults gives new rows. Either state reads back here as "".
		/// </summary>
		public virtual string s_ImageName
		{
			get { return (this.IsColumnNull(ColumnNames.ImageName)) ? string.Empty : base.GetstringAsString(ColumnNames.ImageName); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ImageName);
				else
					this.ImageName = base.SetstringAsString(ColumnNames.ImageName, value);
			}
		}
		
		public virtual string s_Description
		{
			get { return (this.IsColumnNull(ColumnNames.Description)) ? string.Empty : base.GetstringAsString(ColumnNames.Description); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Description);
				else
					this.Description = base.SetstringAsString(ColumnNames.Description, value);
			}
		}
		
		public virtual string s_ThumbPath
		{
			get { return (this.IsColumnNull(ColumnNames.ThumbPath)) ? string.Empty : base.GetstringAsString(ColumnNames.ThumbPath); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ThumbPath);
				else
					this.ThumbPath = base.SetstringAsString(ColumnNames.ThumbPath, value);
			}
		}
		
		public virtual string s_FilePath
		{
			get { return (this.IsColumnNull(ColumnNames.FilePath)) ? string.Empty : base.GetstringAsString(ColumnNames.FilePath); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FilePath);
				else
					this.FilePath = base.SetstringAsString(ColumnNames.FilePath, value);
			}
		}
		
		public virtual string s_Height
		{
			get { return (this.IsColumnNull(ColumnNames.Height)) ? string.Empty : base.GetintAsString(ColumnNames.Height); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Height);
				else
					this.Height = base.SetintAsString(ColumnNames.Height, value);
			}
		}
		
		public virtual string s_Width
		{
			get { return (this.IsColumnNull(ColumnNames.Width)) ? string.Empty : base.GetintAsString(ColumnNames.Width); }
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Width);
				else
					this.Width = base.SetintAsString(ColumnNames.Width, value);
			}
		}
		
		/// <summary>
		/// An empty string nulls OneClickAction. Other text is converted by SetboolAsString before
		/// being assigned as a bool.
		/// </summary>
		public virtual string s_OneClickAction
		{
			get { return (this.IsColumnNull(ColumnNames.OneClickAction)) ? string.Empty : base.GetboolAsString(ColumnNames.OneClickAction); }
			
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
		/// Holds one cached WhereParameter per column for the entity it was given. Filters are
		/// built as a side effect of reading the column properties, since each first read registers
		/// its parameter on that entity's Query.
		/// </summary>
		public class WhereClause
		{
			public WhereClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// Created on first use and kept, so every TearOff read goes through the same
			/// TearOffWhereParameter.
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
			/// Unlike the cached properties on WhereClause, every read here creates and registers a
			/// new WhereParameter. Reading TearOff.Height twice therefore adds two Height
			/// conditions, so one column can be filtered twice, such as with a lower and an upper
			/// bound.
			/// </summary>
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(WhereClause clause)
				{
					this._clause = clause;
				}
				
		
				public WhereParameter ImageID
				{
					get
					{
						// Reaches the entity through the enclosing clause's private _entity.
						// Parameters.ImageID supplies a fresh @ImageID parameter typed Int64 for
						// this condition.
						WhereParameter where = new WhereParameter(ColumnNames.ImageID, Parameters.ImageID);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter Index
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.Index, Parameters.Index);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter ImageName
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ImageName, Parameters.ImageName);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter Description
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.Description, Parameters.Description);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter ThumbPath
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ThumbPath, Parameters.ThumbPath);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter FilePath
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.FilePath, Parameters.FilePath);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter Height
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.Height, Parameters.Height);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter Width
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.Width, Parameters.Width);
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
			/// Caches the first TearOff result, so repeated reads of Where.ImageID return and
			/// change one registered parameter instead of adding more.
			/// </summary>
			public WhereParameter ImageID
			{
				get 
				{ 
					if(_ImageID_W == null)
					{
						_ImageID_W = TearOff.ImageID;
					}
					return _ImageID_W; 
				}
			}

			public WhereParameter Index
			{
				get 
				{ 
					if(_Index_W == null)
					{
						_Index_W = TearOff.Index;
					}
					return _Index_W; 
				}
			}

			public WhereParameter ImageName
			{
				get 
				{ 
					if(_ImageName_W == null)
					{
						_ImageName_W = TearOff.ImageName;
					}
					return _ImageName_W; 
				}
			}

			public WhereParameter Description
			{
				get 
				{ 
					if(_Description_W == null)
					{
						_Description_W = TearOff.Description;
					}
					return _Description_W; 
				}
			}

			public WhereParameter ThumbPath
			{
				get 
				{ 
					if(_ThumbPath_W == null)
					{
						_ThumbPath_W = TearOff.ThumbPath;
					}
					return _ThumbPath_W; 
				}
			}

			public WhereParameter FilePath
			{
				get 
				{ 
					if(_FilePath_W == null)
					{
						_FilePath_W = TearOff.FilePath;
					}
					return _FilePath_W; 
				}
			}

			public WhereParameter Height
			{
				get 
				{ 
					if(_Height_W == null)
					{
						_Height_W = TearOff.Height;
					}
					return _Height_W; 
				}
			}

			public WhereParameter Width
			{
				get 
				{ 
					if(_Width_W == null)
					{
						_Width_W = TearOff.Width;
					}
					return _Width_W; 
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
			/// One slot per column. Null means no parameter has yet been registered through the
			/// matching cached property.
			/// </summary>
			private WhereParameter _ImageID_W = null;
			private WhereParameter _Index_W = null;
			private WhereParameter _ImageName_W = null;
			private WhereParameter _Description_W = null;
			private WhereParameter _ThumbPath_W = null;
			private WhereParameter _FilePath_W = null;
			private WhereParameter _Height_W = null;
			private WhereParameter _Width_W = null;
			private WhereParameter _OneClickAction_W = null;

			
			/// <summary>
			/// Both steps are needed. Clearing only the slots would leave the earlier conditions on
			/// Query. Flushing only Query would leave the slots returning parameters cached before
			/// the flush instead of registering new ones.
			/// </summary>
			public void WhereClauseReset()
			{
			
			_ImageID_W = null;
			_Index_W = null;
			_ImageName_W = null;
			_Description_W = null;
			_ThumbPath_W = null;
			_FilePath_W = null;
			_Height_W = null;
			_Width_W = null;
			_OneClickAction_W = null;

			this._entity.Query.FlushWhereParameters();
		
			}

			/// <summary>
			/// The entity whose Query receives every parameter this clause or its TearOff
			/// registers.
			/// </summary>
			private BusinessEntity _entity;
			/// <summary>
			/// Built on the first TearOff read and then reused, so all tear-off reads share one
			/// instance.
			/// </summary>
			private TearOffWhereParameter _tearOff;
		}

		/// <summary>
		/// Kept until FlushData nulls it, so cached per-column parameters persist across loads on
		/// the same entity.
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
		/// <summary>
		/// Mirrors WhereClause for aggregates. Its cached column properties register once, while
		/// TearOff properties register a new AggregateParameter on every read.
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
				
		
				public AggregateParameter ImageID
				{
					get
					{
						// Each read adds one more aggregate parameter to Query, so reading this
						// twice adds two ImageID aggregates.
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ImageID, Parameters.ImageID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter Index
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.Index, Parameters.Index);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter ImageName
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ImageName, Parameters.ImageName);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter Description
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.Description, Parameters.Description);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter ThumbPath
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ThumbPath, Parameters.ThumbPath);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter FilePath
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.FilePath, Parameters.FilePath);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter Height
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.Height, Parameters.Height);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter Width
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.Width, Parameters.Width);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter OneClickAction
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.OneClickAction, Parameters.OneClickAction);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
				private AggregateClause _clause;
			}
			#endregion
		
			/// <summary>
			/// Cached like WhereClause.ImageID, so repeated reads return the same registered
			/// aggregate parameter.
			/// </summary>
			public AggregateParameter ImageID
			{
				get 
				{ 
					if(_ImageID_W == null)
					{
						_ImageID_W = TearOff.ImageID;
					}
					return _ImageID_W; 
				}
			}

			public AggregateParameter Index
			{
				get 
				{ 
					if(_Index_W == null)
					{
						_Index_W = TearOff.Index;
					}
					return _Index_W; 
				}
			}

			public AggregateParameter ImageName
			{
				get 
				{ 
					if(_ImageName_W == null)
					{
						_ImageName_W = TearOff.ImageName;
					}
					return _ImageName_W; 
				}
			}

			public AggregateParameter Description
			{
				get 
				{ 
					if(_Description_W == null)
					{
						_Description_W = TearOff.Description;
					}
					return _Description_W; 
				}
			}

			public AggregateParameter ThumbPath
			{
				get 
				{ 
					if(_ThumbPath_W == null)
					{
						_ThumbPath_W = TearOff.ThumbPath;
					}
					return _ThumbPath_W; 
				}
			}

			public AggregateParameter FilePath
			{
				get 
				{ 
					if(_FilePath_W == null)
					{
						_FilePath_W = TearOff.FilePath;
					}
					return _FilePath_W; 
				}
			}

			public AggregateParameter Height
			{
				get 
				{ 
					if(_Height_W == null)
					{
						_Height_W = TearOff.Height;
					}
					return _Height_W; 
				}
			}

			public AggregateParameter Width
			{
				get 
				{ 
					if(_Width_W == null)
					{
						_Width_W = TearOff.Width;
					}
					return _Width_W; 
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
			/// One slot per column, null until the matching cached property is first read.
			/// </summary>
			private AggregateParameter _ImageID_W = null;
			private AggregateParameter _Index_W = null;
			private AggregateParameter _ImageName_W = null;
			private AggregateParameter _Description_W = null;
			private AggregateParameter _ThumbPath_W = null;
			private AggregateParameter _FilePath_W = null;
			private AggregateParameter _Height_W = null;
			private AggregateParameter _Width_W = null;
			private AggregateParameter _OneClickAction_W = null;

			
			/// <summary>
			/// Clears every cached slot and then flushes the Query's aggregate parameters. This
			/// keeps the slots and the query in step, for the same reason as WhereClauseReset.
			/// </summary>
			public void AggregateClauseReset()
			{
			
			_ImageID_W = null;
			_Index_W = null;
			_ImageName_W = null;
			_Description_W = null;
			_ThumbPath_W = null;
			_FilePath_W = null;
			_Height_W = null;
			_Width_W = null;
			_OneClickAction_W = null;

			this._entity.Query.FlushAggregateParameters();
		
			}
			
			private BusinessEntity _entity;
			private TearOffAggregateParameter _tearOff;
			
		}

		/// <summary>
		/// Built on first read and kept until FlushData nulls it.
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
		#endregion
		
		protected override IDbCommand GetInsertCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			// ImageID is left out so the database assigns it. Every column name is bracket-quoted,
			// which SQLite accepts, and [Index] needs it because INDEX is an SQL keyword.
			cmd.CommandText = "INSERT INTO [MsgAssistImage]\r\n\t\t\t(\r\n\t\t\t\t[Index],\r\n\t\t\t\t[ImageName],\r\n\t\t\t\t[Description],\r\n\t\t\t\t[ThumbPath],\r\n\t\t\t\t[FilePath],\r\n\t\t\t\t[Height],\r\n\t\t\t\t[Width],\r\n\t\t\t\t[OneClickAction]\r\n\t\t\t)\r\n\t\t\tVALUES\r\n\t\t\t(\r\n\t\t\t\t@Index,\r\n\t\t\t\t@ImageName,\r\n\t\t\t\t@Description,\r\n\t\t\t\t@ThumbPath,\r\n\t\t\t\t@FilePath,\r\n\t\t\t\t@Height,\r\n\t\t\t\t@Width,\r\n\t\t\t\t@OneClickAction\r\n\t\t\t)";
			CreateParameters(cmd);
			return cmd;
		}	
		
		protected override IDbCommand GetUpdateCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			// Writes every non-key column and matches the row by [ImageID]. CreateParameters binds
			// all parameters to the Current row version, so the WHERE uses the row's current
			// ImageID value.
			cmd.CommandText = "UPDATE [MsgAssistImage] SET \r\n\t\t\t\t[Index]=@Index,\r\n\t\t\t\t[ImageName]=@ImageName,\r\n\t\t\t\t[Description]=@Description,\r\n\t\t\t\t[ThumbPath]=@ThumbPath,\r\n\t\t\t\t[FilePath]=@FilePath,\r\n\t\t\t\t[Height]=@Height,\r\n\t\t\t\t[Width]=@Width,\r\n\t\t\t\t[OneClickAction]=@OneClickAction\r\n\t\t\tWHERE\r\n\t\t\t\t[ImageID]=@ImageID";
			CreateParameters(cmd);
			return cmd;
		}
		
		protected override IDbCommand GetDeleteCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "DELETE FROM [MsgAssistImage] \r\n\t\t\tWHERE\r\n\t\t\t\t[ImageID]=@ImageID";
			SQLiteParameter p;
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.ImageID)];
			p.SourceColumn = ColumnNames.ImageID;
			// Current is set here, but a deleted row is saved from its Original version, so the
			// delete matches the loaded ImageID.
			p.SourceVersion = DataRowVersion.Current;
			return cmd;
		}
		
		private IDbCommand CreateParameters(SQLiteCommand cmd)
		{			
			SQLiteParameter p;
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.ImageID)];
			p.SourceColumn = ColumnNames.ImageID;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.Index)];
			p.SourceColumn = ColumnNames.Index;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.ImageName)];
			p.SourceColumn = ColumnNames.ImageName;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.Description)];
			p.SourceColumn = ColumnNames.Description;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.ThumbPath)];
			p.SourceColumn = ColumnNames.ThumbPath;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.FilePath)];
			p.SourceColumn = ColumnNames.FilePath;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.Height)];
			p.SourceColumn = ColumnNames.Height;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.Width)];
			p.SourceColumn = ColumnNames.Width;
			p.SourceVersion = DataRowVersion.Current;
		
			p = cmd.Parameters[cmd.Parameters.Add(Parameters.OneClickAction)];
			p.SourceColumn = ColumnNames.OneClickAction;
			p.SourceVersion = DataRowVersion.Current;
			
			return cmd;
		}
		
		#region Parameters
		/// <summary>
		/// Each getter returns a new parameter, so each command sets SourceColumn, SourceVersion
		/// and Value on its own instance.
		/// </summary>
		protected class Parameters
		{
			/// <summary>
			/// The DbType follows the property type: Int64 for the long ImageID, and Int32 for
			/// Index, Height and Width. Text columns use String and OneClickAction uses Boolean.
			/// </summary>
			static public SQLiteParameter ImageID
			{
				get
				{
					return new SQLiteParameter("@ImageID", DbType.Int64);
				}
			}
			
			static public SQLiteParameter Index
			{
				get
				{
					return new SQLiteParameter("@Index", DbType.Int32);
				}
			}
		
			static public SQLiteParameter ImageName
			{
				get
				{
					return new SQLiteParameter("@ImageName", DbType.String);
				}
			}
		
			static public SQLiteParameter Description
			{
				get
				{
					return new SQLiteParameter("@Description", DbType.String);
				}
			}
		
			static public SQLiteParameter ThumbPath
			{
				get
				{
					return new SQLiteParameter("@ThumbPath", DbType.String);
				}
			}
		
			static public SQLiteParameter FilePath
			{
				get
				{
					return new SQLiteParameter("@FilePath", DbType.String);
				}
			}
		
			static public SQLiteParameter Height
			{
				get
				{
					return new SQLiteParameter("@Height", DbType.Int32);
				}
			}
		
			static public SQLiteParameter Width
			{
				get
				{
					return new SQLiteParameter("@Width", DbType.Int32);
				}
			}
		
			static public SQLiteParameter OneClickAction
			{
				get
				{
					return new SQLiteParameter("@OneClickAction", DbType.Boolean);
				}
			}
			
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// These constants key the DataTable columns, the typed accessors and the SourceColumn of
		/// each command parameter.
		/// </summary>
		public class ColumnNames
		{ 
            public const string ImageID = "ImageID";
            public const string Index = "Index";
            public const string ImageName = "ImageName";
            public const string Description = "Description";
            public const string ThumbPath = "ThumbPath";
            public const string FilePath = "FilePath";
            public const string Height = "Height";
            public const string Width = "Width";
            public const string OneClickAction = "OneClickAction";

			/// <summary>
			/// Builds the lookup on the first call and keeps it in the static ht. Each column name
			/// here maps to the identical property name, so "Height" maps to "Height". A name
			/// outside the nine keys gives null, because the Hashtable indexer returns null for a
			/// missing key and casting null to string stays null.
			/// </summary>
			static public string ToPropertyName(string columnName)
			{
				if(ht == null)
				{
					ht = new System.Collections.Hashtable();
				
					ht[ImageID] = _MsgAssistImage.PropertyNames.ImageID;
					ht[Index] = _MsgAssistImage.PropertyNames.Index;
					ht[ImageName] = _MsgAssistImage.PropertyNames.ImageName;
					ht[Description] = _MsgAssistImage.PropertyNames.Description;
					ht[ThumbPath] = _MsgAssistImage.PropertyNames.ThumbPath;
					ht[FilePath] = _MsgAssistImage.PropertyNames.FilePath;
					ht[Height] = _MsgAssistImage.PropertyNames.Height;
					ht[Width] = _MsgAssistImage.PropertyNames.Width;
					ht[OneClickAction] = _MsgAssistImage.PropertyNames.OneClickAction;

				}
				return (string)ht[columnName];
			}
			
			static private System.Collections.Hashtable ht = null; 
		}
		#endregion		
	
		#region PropertyNames
		/// <summary>
		/// Property-name constants. Each equals its column name here, so both mappings return their
		/// input for the nine known names.
		/// </summary>
		public class PropertyNames
		{ 
            public const string ImageID = "ImageID";
            public const string Index = "Index";
            public const string ImageName = "ImageName";
            public const string Description = "Description";
            public const string ThumbPath = "ThumbPath";
            public const string FilePath = "FilePath";
            public const string Height = "Height";
            public const string Width = "Width";
            public const string OneClickAction = "OneClickAction";

			/// <summary>
			/// Reverse of ColumnNames.ToPropertyName, built lazily the same way. An unknown
			/// property name gives null.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new System.Collections.Hashtable();
				
					ht[ImageID] = _MsgAssistImage.ColumnNames.ImageID;
					ht[Index] = _MsgAssistImage.ColumnNames.Index;
					ht[ImageName] = _MsgAssistImage.ColumnNames.ImageName;
					ht[Description] = _MsgAssistImage.ColumnNames.Description;
					ht[ThumbPath] = _MsgAssistImage.ColumnNames.ThumbPath;
					ht[FilePath] = _MsgAssistImage.ColumnNames.FilePath;
					ht[Height] = _MsgAssistImage.ColumnNames.Height;
					ht[Width] = _MsgAssistImage.ColumnNames.Width;
					ht[OneClickAction] = _MsgAssistImage.ColumnNames.OneClickAction;

				}
				return (string)ht[propertyName];
			}
			
			static private System.Collections.Hashtable ht = null; 
		}
		#endregion		

		#region StringPropertyNames
		/// <summary>
		/// Names of the s_ string-form properties, each formed as "s_" plus the typed property's
		/// name.
		/// </summary>
		public class StringPropertyNames
		{ 
            public const string ImageID = "s_ImageID";
            public const string Index = "s_Index";
            public const string ImageName = "s_ImageName";
            public const string Description = "s_Description";
            public const string ThumbPath = "s_ThumbPath";
            public const string FilePath = "s_FilePath";
            public const string Height = "s_Height";
            public const string Width = "s_Width";
            public const string OneClickAction = "s_OneClickAction";
		}
		#endregion		
	}
}
