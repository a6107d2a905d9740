/*
 * Maps rows of the MsgAssistReply table to a typed entity built on the dOOdads SQLite base class,
 * so callers read and write columns through properties instead of DataRow indexers. Values pass
 * through the base Get and Set helpers, keyed by the ColumnNames constants. The s_ properties give
 * a string view of the same columns, in which an empty string stands for a null column. Filters
 * and aggregates are built by reading properties of Where and Aggregate, which register parameter
 * objects on the entity's shared Query before LoadAll or LoadByPrimaryKey runs it. For saving, the
 * insert, update and delete commands bind each SQLite parameter to a column through SourceColumn,
 * and FlushData drops the cached clause objects so the next query starts from new ones.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Collections;

using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
	/// <summary>
	/// Abstract, so it is used through a subclass. The typed properties, the string properties and
	/// LoadByPrimaryKey are virtual, which lets that subclass change how a column is read, written
	/// or loaded.
	/// </summary>
	public abstract class _MsgAssistReply : MyGeneration.dOOdads.sqlite.SQLiteEntity
	{
		#region Default Constructor
			/// <summary>
			/// Points both the query source and the mapping name at the same table. The SQL in the
			/// command builders below also names MsgAssistReply directly, so renaming the table
			/// means changing it in both places.
			/// </summary>
			public _MsgAssistReply()
		{
			this.QuerySource = "MsgAssistReply";
			this.MappingName = "MsgAssistReply";
		}
		#endregion
	
		#region Protected override methods

		/// <summary>
		/// Gives every column except ReplyID a default: an empty string for text, false for flags
		/// and 0 for AccountID. Rows created in dataTable afterwards start with these values
		/// instead of DBNull. Each lookup needs the column to exist in dataTable:
		/// DataColumnCollection returns null for an unknown name, and the assignment then throws
		/// NullReferenceException.
		/// </summary>
		protected override void SetColumnDefaults(DataTable dataTable) {
			dataTable.Columns["ReplyName"].DefaultValue =  "";
			dataTable.Columns["FilePath"].DefaultValue =  "";
			dataTable.Columns["QuickMenu"].DefaultValue =  false;
			dataTable.Columns["Description"].DefaultValue =  "";
			dataTable.Columns["AccountID"].DefaultValue =  0;
			dataTable.Columns["AccountName"].DefaultValue =  "";
			dataTable.Columns["NoPauseSend"].DefaultValue =  false;
			dataTable.Columns["EntryID"].DefaultValue =  "";
			dataTable.Columns["StoreID"].DefaultValue =  "";
			dataTable.Columns["ForwardTo"].DefaultValue =  "";
			dataTable.Columns["ForwardCc"].DefaultValue =  "";
			dataTable.Columns["ForwardBcc"].DefaultValue =  "";
			dataTable.Columns["UseForReplies"].DefaultValue =  false;
			dataTable.Columns["UseForForwards"].DefaultValue =  false;
			dataTable.Columns["UseForCompose"].DefaultValue =  false;
		}

		/// <summary>
		/// Only forwards to the base AddNew, so any per-row setup has to come from the column
		/// defaults above or from a subclass override.
		/// </summary>
		public override void AddNew()
		{
			base.AddNew();
			
		}

		
		
		/// <summary>
		/// Nulls the cached WhereClause and AggregateClause before the base flush, so the next read
		/// of Where or Aggregate builds a new clause with an empty per-column cache. Without this,
		/// the old clause would hand back its cached parameter objects, and their Value would be
		/// overwritten instead of a parameter being registered again.
		/// </summary>
		public override void FlushData()
		{
			this._whereClause = null;
			this._aggregateClause = null;
			base.FlushData();
		}
		#endregion
	
		#region Public Methods, Mimics dOOdad BusinessEntity API

		/// <summary>
		/// Names ReplyID as the only auto key column. This is also why the INSERT command leaves
		/// ReplyID out of its column list.
		/// </summary>
		public override string GetAutoKeyColumns()
		{
			return "ReplyID";
		}

		/// <summary>
		/// Runs the Query without adding any where parameter of its own. The bool it returns is
		/// whatever Query.Load reports.
		/// </summary>
		public  bool LoadAll()
		{
			return base.Query.Load();
		}

		/// <summary>
		/// Reading Where.ReplyID registers one WhereParameter on the Query the first time, then
		/// returns that same cached object. Calling this twice on one instance therefore overwrites
		/// the value instead of adding a second condition. For example, loading 5 and then 9 leaves
		/// a single ReplyID filter holding 9. The parameter takes a long, matching the Int64
		/// column.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long ReplyID)
		{
			this.Where.ReplyID.Value = ReplyID;
			
			return base.Query.Load();
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// ReplyID is read and written as long, matching the Int64 DbType of its parameter. Each
		/// typed property below follows the same pattern and picks the Get or Set helper that fits
		/// its column type.
		/// </summary>
		public virtual long ReplyID
		{
			get
			{
				return base.Getlong(ColumnNames.ReplyID);
			}
			
			set
			{
				base.Setlong(ColumnNames.ReplyID, value);
			}
		}
		
		/// <summary>
		/// Text columns go through Getstring and Setstring. The empty-string default from
		/// SetColumnDefaults applies only to newly created rows, not to loaded rows that hold null.
		/// </summary>
		public virtual string ReplyName
		{
			get
			{
				return base.Getstring(ColumnNames.ReplyName);
			}
			
			set
			{
				base.Setstring(ColumnNames.ReplyName, value);
			}
		}
		
		/// <summary>
		/// Stored as plain text. Nothing in this class checks the value or touches the file system.
		/// </summary>
		public virtual string FilePath
		{
			get
			{
				return base.Getstring(ColumnNames.FilePath);
			}
			
			set
			{
				base.Setstring(ColumnNames.FilePath, value);
			}
		}
		
		/// <summary>
		/// Flag columns go through Getbool and Setbool and pair with DbType.Boolean parameters.
		/// </summary>
		public virtual bool QuickMenu
		{
			get
			{
				return base.Getbool(ColumnNames.QuickMenu);
			}
			
			set
			{
				base.Setbool(ColumnNames.QuickMenu, value);
			}
		}
		
		public virtual string Description
		{
			get
			{
				return base.Getstring(ColumnNames.Description);
			}
			
			set
			{
				base.Setstring(ColumnNames.Description, value);
			}
		}
		
		/// <summary>
		/// AccountID is an int with an Int32 parameter, unlike the long ReplyID, so values outside
		/// the int range cannot be written through this property.
		/// </summary>
		public virtual int AccountID
		{
			get
			{
				return base.Getint(ColumnNames.AccountID);
			}
			
			set
			{
				base.Setint(ColumnNames.AccountID, value);
			}
		}
		
		/// <summary>
		/// Held as its own column next to AccountID. Nothing in this class keeps the two values
		/// consistent with each other.
		/// </summary>
		public virtual string AccountName
		{
			get
			{
				return base.Getstring(ColumnNames.AccountName);
			}
			
			set
			{
				base.Setstring(ColumnNames.AccountName, value);
			}
		}
		
		/// <summary>
		/// Defaults to false for new rows, like the other flag columns.
		/// </summary>
		public virtual bool NoPauseSend
		{
			get
			{
				return base.Getbool(ColumnNames.NoPauseSend);
			}
			
			set
			{
				base.Setbool(ColumnNames.NoPauseSend, value);
			}
		}
		
		public virtual string EntryID
		{
			get
			{
				return base.Getstring(ColumnNames.EntryID);
			}
			
			set
			{
				base.Setstring(ColumnNames.EntryID, value);
			}
		}
		
		public virtual string StoreID
		{
			get
			{
				return base.Getstring(ColumnNames.StoreID);
			}
			
			set
			{
				base.Setstring(ColumnNames.StoreID, value);
			}
		}
		
		/// <summary>
		/// ForwardTo, ForwardCc and ForwardBcc are single strings each. This class does no
		/// splitting or validation of their contents.
		/// </summary>
		public virtual string ForwardTo
		{
			get
			{
				return base.Getstring(ColumnNames.ForwardTo);
			}
			
			set
			{
				base.Setstring(ColumnNames.ForwardTo, value);
			}
		}
		
		public virtual string ForwardCc
		{
			get
			{
				return base.Getstring(ColumnNames.ForwardCc);
			}
			
			set
			{
				base.Setstring(ColumnNames.ForwardCc, value);
			}
		}
		
		public virtual string ForwardBcc
		{
			get
			{
				return base.Getstring(ColumnNames.ForwardBcc);
			}
			
			set
			{
				base.Setstring(ColumnNames.ForwardBcc, value);
			}
		}
		
		/// <summary>
		/// UseForReplies, UseForForwards and UseForCompose are independent flags. Any combination
		/// can be stored, and each starts as false on new rows.
		/// </summary>
		public virtual bool UseForReplies
		{
			get
			{
				return base.Getbool(ColumnNames.UseForReplies);
			}
			
			set
			{
				base.Setbool(ColumnNames.UseForReplies, value);
			}
		}
		
		public virtual bool UseForForwards
		{
			get
			{
				return base.Getbool(ColumnNames.UseForForwards);
			}
			
			set
			{
				base.Setbool(ColumnNames.UseForForwards, value);
			}
		}
		
		public virtual bool UseForCompose
		{
			get
			{
				return base.Getbool(ColumnNames.UseForCompose);
			}
			
			set
			{
				base.Setbool(ColumnNames.UseForCompose, value);
			}
		}
		
		#endregion

		#region String Properties

		/// <summary>
		/// The string view of ReplyID. The null check runs first, so the AsString helper only ever
		/// sees a column that holds a value, and a null reads as an empty string.
		/// </summary>
		public virtual string s_ReplyID
		{
			get
			{
				return this.IsColumnNull(ColumnNames.ReplyID) ? string.Empty : base.GetlongAsString(ColumnNames.ReplyID);
			}
			
			// Non-empty text is converted by SetlongAsString, and the long it returns is written
			// through the ReplyID property. A subclass override of ReplyID therefore also sees
			// values set as strings.
			set
			{
				// An empty string stores null. A null value falls through to the typed setter
				// path.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ReplyID);
				else
					this.ReplyID = base.SetlongAsString(ColumnNames.ReplyID, value);
			}
		}
		
		/// <summary>
		/// For text columns, the only difference from the typed property is null handling. An empty
		/// string is never stored: setting s_ReplyName to an empty string leaves the column null,
		/// not the empty default.
		/// </summary>
		public virtual string s_ReplyName
		{
			get
			{
				return this.IsColumnNull(ColumnNames.ReplyName) ? string.Empty : base.GetstringAsString(ColumnNames.ReplyName);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ReplyName);
				else
					this.ReplyName = base.SetstringAsString(ColumnNames.ReplyName, value);
			}
		}
		
		public virtual string s_FilePath
		{
			get
			{
				return this.IsColumnNull(ColumnNames.FilePath) ? string.Empty : base.GetstringAsString(ColumnNames.FilePath);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.FilePath);
				else
					this.FilePath = base.SetstringAsString(ColumnNames.FilePath, value);
			}
		}
		
		/// <summary>
		/// The text form of a flag. Which strings are accepted is decided by SetboolAsString. Only
		/// the exact empty string maps to null, so a string holding just a space goes to the
		/// converter.
		/// </summary>
		public virtual string s_QuickMenu
		{
			get
			{
				return this.IsColumnNull(ColumnNames.QuickMenu) ? string.Empty : base.GetboolAsString(ColumnNames.QuickMenu);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.QuickMenu);
				else
					this.QuickMenu = base.SetboolAsString(ColumnNames.QuickMenu, value);
			}
		}
		
		public virtual string s_Description
		{
			get
			{
				return this.IsColumnNull(ColumnNames.Description) ? string.Empty : base.GetstringAsString(ColumnNames.Description);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Description);
				else
					this.Description = base.SetstringAsString(ColumnNames.Description, value);
			}
		}
		
		/// <summary>
		/// Round trips keep nulls. A null AccountID reads as an empty string, and writing that
		/// empty string back sets the column null again instead of 0.
		/// </summary>
		public virtual string s_AccountID
		{
			get
			{
				return this.IsColumnNull(ColumnNames.AccountID) ? string.Empty : base.GetintAsString(ColumnNames.AccountID);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.AccountID);
				else
					this.AccountID = base.SetintAsString(ColumnNames.AccountID, value);
			}
		}
		
		public virtual string s_AccountName
		{
			get
			{
				return this.IsColumnNull(ColumnNames.AccountName) ? string.Empty : base.GetstringAsString(ColumnNames.AccountName);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.AccountName);
				else
					this.AccountName = base.SetstringAsString(ColumnNames.AccountName, value);
			}
		}
		
		/// <summary>
		/// Same null-to-empty mapping as the other flags. A null NoPauseSend reads as an empty
		/// string, never as false.
		/// </summary>
		public virtual string s_NoPauseSend
		{
			get
			{
				return this.IsColumnNull(ColumnNames.NoPauseSend) ? string.Empty : base.GetboolAsString(ColumnNames.NoPauseSend);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.NoPauseSend);
				else
					this.NoPauseSend = base.SetboolAsString(ColumnNames.NoPauseSend, value);
			}
		}
		
		public virtual string s_EntryID
		{
			get
			{
				return this.IsColumnNull(ColumnNames.EntryID) ? string.Empty : base.GetstringAsString(ColumnNames.EntryID);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.EntryID);
				else
					this.EntryID = base.SetstringAsString(ColumnNames.EntryID, value);
			}
		}
		
		public virtual string s_StoreID
		{
			get
			{
				return this.IsColumnNull(ColumnNames.StoreID) ? string.Empty : base.GetstringAsString(ColumnNames.StoreID);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.StoreID);
				else
					this.StoreID = base.SetstringAsString(ColumnNames.StoreID, value);
			}
		}
		
		/// <summary>
		/// Setting s_ForwardTo to an empty string stores null, while setting ForwardTo to an empty
		/// string stores an empty string. The two paths differ only in that case.
		/// </summary>
		public virtual string s_ForwardTo
		{
			get
			{
				return this.IsColumnNull(ColumnNames.ForwardTo) ? string.Empty : base.GetstringAsString(ColumnNames.ForwardTo);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ForwardTo);
				else
					this.ForwardTo = base.SetstringAsString(ColumnNames.ForwardTo, value);
			}
		}
		
		public virtual string s_ForwardCc
		{
			get
			{
				return this.IsColumnNull(ColumnNames.ForwardCc) ? string.Empty : base.GetstringAsString(ColumnNames.ForwardCc);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ForwardCc);
				else
					this.ForwardCc = base.SetstringAsString(ColumnNames.ForwardCc, value);
			}
		}
		
		public virtual string s_ForwardBcc
		{
			get
			{
				return this.IsColumnNull(ColumnNames.ForwardBcc) ? string.Empty : base.GetstringAsString(ColumnNames.ForwardBcc);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.ForwardBcc);
				else
					this.ForwardBcc = base.SetstringAsString(ColumnNames.ForwardBcc, value);
			}
		}
		
		public virtual string s_UseForReplies
		{
			get
			{
				return this.IsColumnNull(ColumnNames.UseForReplies) ? string.Empty : base.GetboolAsString(ColumnNames.UseForReplies);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.UseForReplies);
				else
					this.UseForReplies = base.SetboolAsString(ColumnNames.UseForReplies, value);
			}
		}
		
		public virtual string s_UseForForwards
		{
			get
			{
				return this.IsColumnNull(ColumnNames.UseForForwards) ? string.Empty : base.GetboolAsString(ColumnNames.UseForForwards);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.UseForForwards);
				else
					this.UseForForwards = base.SetboolAsString(ColumnNames.UseForForwards, value);
			}
		}
		
		/// <summary>
		/// The string form of the last flag column, with the same empty-means-null rule as every s_
		/// property.
		/// </summary>
		public virtual string s_UseForCompose
		{
			get
			{
				return this.IsColumnNull(ColumnNames.UseForCompose) ? string.Empty : base.GetboolAsString(ColumnNames.UseForCompose);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.UseForCompose);
				else
					this.UseForCompose = base.SetboolAsString(ColumnNames.UseForCompose, value);
			}
		}
		

		#endregion
		
		#region Where and Aggregate Accessors

		/// <summary>
		/// Built on first read and cached in _whereClause until FlushData clears it. The clause is
		/// given this entity, so every parameter it creates lands on this entity's Query.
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
		/// Lazily created and cached the same way as Where, in _aggregateClause.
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
		/// Null means the next access to Where or Aggregate creates a new clause. FlushData sets
		/// both back to null.
		/// </summary>
		private WhereClause _whereClause = null;
		private AggregateClause _aggregateClause = null;
		#endregion
		
		#region Where Clause
		/// <summary>
		/// Offers two ways to add filters. The column properties cache one parameter per column,
		/// while TearOff makes a new one on every read. For example, reading Where.AccountID twice
		/// adds one filter, but reading Where.TearOff.AccountID twice adds two, which is how two
		/// conditions can be placed on the same column.
		/// </summary>
		public class WhereClause
		{
			public WhereClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// Created once per clause and reused. It holds only the back reference to this clause,
			/// so caching it just avoids a new object on each access.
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
			/// Every getter here has a side effect: it registers a new WhereParameter with the
			/// entity's Query before returning it. Merely reading one of these properties, even
			/// from a debugger watch, adds a filter.
			/// </summary>
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(WhereClause clause)
				{
					this._clause = clause;
				}
				
		
				/// <summary>
				/// Pairs the column name with a fresh Int64 SQLiteParameter from Parameters, so no
				/// two WhereParameter objects share a parameter instance.
				/// </summary>
				public WhereParameter ReplyID
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ReplyID, Parameters.ReplyID);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				/// <summary>
				/// Each read builds both a new WhereParameter and a new SQLiteParameter, then
				/// appends the WhereParameter to the Query's list.
				/// </summary>
				public WhereParameter ReplyName
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ReplyName, Parameters.ReplyName);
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
		
				public WhereParameter QuickMenu
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.QuickMenu, Parameters.QuickMenu);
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
		
				public WhereParameter AccountID
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.AccountID, Parameters.AccountID);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter AccountName
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.AccountName, Parameters.AccountName);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter NoPauseSend
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.NoPauseSend, Parameters.NoPauseSend);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter EntryID
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.EntryID, Parameters.EntryID);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter StoreID
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.StoreID, Parameters.StoreID);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter ForwardTo
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ForwardTo, Parameters.ForwardTo);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter ForwardCc
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ForwardCc, Parameters.ForwardCc);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter ForwardBcc
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.ForwardBcc, Parameters.ForwardBcc);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter UseForReplies
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.UseForReplies, Parameters.UseForReplies);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter UseForForwards
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.UseForForwards, Parameters.UseForForwards);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
				public WhereParameter UseForCompose
				{
					get
					{
						WhereParameter where = new WhereParameter(ColumnNames.UseForCompose, Parameters.UseForCompose);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}
		
					/// <summary>
					/// The back reference used to reach the owning entity's Query. As a nested
					/// type, this class may read the clause's private _entity field.
					/// </summary>
					private WhereClause _clause;
			}
			#endregion
	
			/// <summary>
			/// Returns the cached parameter if there is one. Otherwise it takes one from TearOff,
			/// which registers it. The cache is what stops repeated reads from adding duplicate
			/// filters.
			/// </summary>
			public WhereParameter ReplyID
			{
				get 
				{ 
					if(_ReplyID_W == null)
					{
						_ReplyID_W = TearOff.ReplyID;
					}
					
					return _ReplyID_W;
				}
			}
		
			public WhereParameter ReplyName
			{
				get 
				{ 
					if(_ReplyName_W == null)
					{
						_ReplyName_W = TearOff.ReplyName;
					}
					
					return _ReplyName_W;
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
		
			public WhereParameter QuickMenu
			{
				get 
				{ 
					if(_QuickMenu_W == null)
					{
						_QuickMenu_W = TearOff.QuickMenu;
					}
					
					return _QuickMenu_W;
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
		
			/// <summary>
			/// After WhereClauseReset or a new clause, the first read of AccountID registers a
			/// fresh parameter again.
			/// </summary>
			public WhereParameter AccountID
			{
				get 
				{ 
					if(_AccountID_W == null)
					{
						_AccountID_W = TearOff.AccountID;
					}
					
					return _AccountID_W;
				}
			}
		
			public WhereParameter AccountName
			{
				get 
				{ 
					if(_AccountName_W == null)
					{
						_AccountName_W = TearOff.AccountName;
					}
					
					return _AccountName_W;
				}
			}
		
			public WhereParameter NoPauseSend
			{
				get 
				{ 
					if(_NoPauseSend_W == null)
					{
						_NoPauseSend_W = TearOff.NoPauseSend;
					}
					
					return _NoPauseSend_W;
				}
			}
		
			public WhereParameter EntryID
			{
				get 
				{ 
					if(_EntryID_W == null)
					{
						_EntryID_W = TearOff.EntryID;
					}
					
					return _EntryID_W;
				}
			}
		
			public WhereParameter StoreID
			{
				get 
				{ 
					if(_StoreID_W == null)
					{
						_StoreID_W = TearOff.StoreID;
					}
					
					return _StoreID_W;
				}
			}
		
			public WhereParameter ForwardTo
			{
				get 
				{ 
					if(_ForwardTo_W == null)
					{
						_ForwardTo_W = TearOff.ForwardTo;
					}
					
					return _ForwardTo_W;
				}
			}
		
			public WhereParameter ForwardCc
			{
				get 
				{ 
					if(_ForwardCc_W == null)
					{
						_ForwardCc_W = TearOff.ForwardCc;
					}
					
					return _ForwardCc_W;
				}
			}
		
			public WhereParameter ForwardBcc
			{
				get 
				{ 
					if(_ForwardBcc_W == null)
					{
						_ForwardBcc_W = TearOff.ForwardBcc;
					}
					
					return _ForwardBcc_W;
				}
			}
		
			public WhereParameter UseForReplies
			{
				get 
				{ 
					if(_UseForReplies_W == null)
					{
						_UseForReplies_W = TearOff.UseForReplies;
					}
					
					return _UseForReplies_W;
				}
			}
		
			public WhereParameter UseForForwards
			{
				get 
				{ 
					if(_UseForForwards_W == null)
					{
						_UseForForwards_W = TearOff.UseForForwards;
					}
					
					return _UseForForwards_W;
				}
			}
		
			public WhereParameter UseForCompose
			{
				get 
				{ 
					if(_UseForCompose_W == null)
					{
						_UseForCompose_W = TearOff.UseForCompose;
					}
					
					return _UseForCompose_W;
				}
			}
		
			/// <summary>
			/// Both halves are needed. Nulling the fields alone would leave the old parameters
			/// registered on the Query, still filtering. Flushing alone would let these properties
			/// return parameters that are no longer registered and so have no effect.
			/// </summary>
			public void WhereClauseReset()
			{
				_ReplyID_W = null;
				_ReplyName_W = null;
				_FilePath_W = null;
				_QuickMenu_W = null;
				_Description_W = null;
				_AccountID_W = null;
				_AccountName_W = null;
				_NoPauseSend_W = null;
				_EntryID_W = null;
				_StoreID_W = null;
				_ForwardTo_W = null;
				_ForwardCc_W = null;
				_ForwardBcc_W = null;
				_UseForReplies_W = null;
				_UseForForwards_W = null;
				_UseForCompose_W = null;
				// Empties the query's where list too, so the next Where access re-registers its
				// parameter.
				this._entity.Query.FlushWhereParameters();
			}
	
			/// <summary>
			/// One cache slot per column. Null means this clause has not yet registered a parameter
			/// for that column through its cached properties.
			/// </summary>
			private WhereParameter _ReplyID_W = null;
			private WhereParameter _ReplyName_W = null;
			private WhereParameter _FilePath_W = null;
			private WhereParameter _QuickMenu_W = null;
			private WhereParameter _Description_W = null;
			private WhereParameter _AccountID_W = null;
			private WhereParameter _AccountName_W = null;
			private WhereParameter _NoPauseSend_W = null;
			private WhereParameter _EntryID_W = null;
			private WhereParameter _StoreID_W = null;
			private WhereParameter _ForwardTo_W = null;
			private WhereParameter _ForwardCc_W = null;
			private WhereParameter _ForwardBcc_W = null;
			private WhereParameter _UseForReplies_W = null;
			private WhereParameter _UseForForwards_W = null;
			private WhereParameter _UseForCompose_W = null;
		
		
			private TearOffWhereParameter _tearOff = null;
			/// <summary>
			/// Typed as BusinessEntity, so the clause only needs an entity that exposes a Query.
			/// </summary>
			private BusinessEntity _entity = null;
		}
		#endregion
		
		#region Aggregate Clause
		/// <summary>
		/// Mirrors WhereClause for aggregate parameters. The cached column properties add at most
		/// one aggregate per column, and TearOff adds one per read.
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
			/// <summary>
			/// Has the same side effect as the where tear-off: each property read adds a new
			/// AggregateParameter to the Query's aggregate list.
			/// </summary>
			public class TearOffAggregateParameter
			{
				public TearOffAggregateParameter(AggregateClause clause)
				{
					this._clause = clause;
				}
				
		
				/// <summary>
				/// Builds the aggregate from the column name and a fresh Int64 parameter, then
				/// registers it before returning it.
				/// </summary>
				public AggregateParameter ReplyID
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ReplyID, Parameters.ReplyID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter ReplyName
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ReplyName, Parameters.ReplyName);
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
		
				public AggregateParameter QuickMenu
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.QuickMenu, Parameters.QuickMenu);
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
		
				public AggregateParameter AccountID
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.AccountID, Parameters.AccountID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter AccountName
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.AccountName, Parameters.AccountName);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter NoPauseSend
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.NoPauseSend, Parameters.NoPauseSend);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter EntryID
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.EntryID, Parameters.EntryID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter StoreID
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.StoreID, Parameters.StoreID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter ForwardTo
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ForwardTo, Parameters.ForwardTo);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter ForwardCc
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ForwardCc, Parameters.ForwardCc);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter ForwardBcc
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.ForwardBcc, Parameters.ForwardBcc);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter UseForReplies
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.UseForReplies, Parameters.UseForReplies);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter UseForForwards
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.UseForForwards, Parameters.UseForForwards);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
				public AggregateParameter UseForCompose
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(ColumnNames.UseForCompose, Parameters.UseForCompose);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}
		
					private AggregateClause _clause;
			}
			#endregion
	

			/// <summary>
			/// The cache fields reuse the _W suffix of the where clause but hold AggregateParameter
			/// objects. A null field means no cached aggregate for that column yet.
			/// </summary>
			public AggregateParameter ReplyID
			{
				get 
				{ 
					if(_ReplyID_W == null)
					{
						_ReplyID_W = TearOff.ReplyID;
					}
					
					return _ReplyID_W;
				}
			}
		
			public AggregateParameter ReplyName
			{
				get 
				{ 
					if(_ReplyName_W == null)
					{
						_ReplyName_W = TearOff.ReplyName;
					}
					
					return _ReplyName_W;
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
		
			public AggregateParameter QuickMenu
			{
				get 
				{ 
					if(_QuickMenu_W == null)
					{
						_QuickMenu_W = TearOff.QuickMenu;
					}
					
					return _QuickMenu_W;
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
		
			public AggregateParameter AccountID
			{
				get 
				{ 
					if(_AccountID_W == null)
					{
						_AccountID_W = TearOff.AccountID;
					}
					
					return _AccountID_W;
				}
			}
		
			public AggregateParameter AccountName
			{
				get 
				{ 
					if(_AccountName_W == null)
					{
						_AccountName_W = TearOff.AccountName;
					}
					
					return _AccountName_W;
				}
			}
		
			public AggregateParameter NoPauseSend
			{
				get 
				{ 
					if(_NoPauseSend_W == null)
					{
						_NoPauseSend_W = TearOff.NoPauseSend;
					}
					
					return _NoPauseSend_W;
				}
			}
		
			public AggregateParameter EntryID
			{
				get 
				{ 
					if(_EntryID_W == null)
					{
						_EntryID_W = TearOff.EntryID;
					}
					
					return _EntryID_W;
				}
			}
		
			public AggregateParameter StoreID
			{
				get 
				{ 
					if(_StoreID_W == null)
					{
						_StoreID_W = TearOff.StoreID;
					}
					
					return _StoreID_W;
				}
			}
		
			public AggregateParameter ForwardTo
			{
				get 
				{ 
					if(_ForwardTo_W == null)
					{
						_ForwardTo_W = TearOff.ForwardTo;
					}
					
					return _ForwardTo_W;
				}
			}
		
			public AggregateParameter ForwardCc
			{
				get 
				{ 
					if(_ForwardCc_W == null)
					{
						_ForwardCc_W = TearOff.ForwardCc;
					}
					
					return _ForwardCc_W;
				}
			}
		
			public AggregateParameter ForwardBcc
			{
				get 
				{ 
					if(_ForwardBcc_W == null)
					{
						_ForwardBcc_W = TearOff.ForwardBcc;
					}
					
					return _ForwardBcc_W;
				}
			}
		
			public AggregateParameter UseForReplies
			{
				get 
				{ 
					if(_UseForReplies_W == null)
					{
						_UseForReplies_W = TearOff.UseForReplies;
					}
					
					return _UseForReplies_W;
				}
			}
		
			public AggregateParameter UseForForwards
			{
				get 
				{ 
					if(_UseForForwards_W == null)
					{
						_UseForForwards_W = TearOff.UseForForwards;
					}
					
					return _UseForForwards_W;
				}
			}
		
			public AggregateParameter UseForCompose
			{
				get 
				{ 
					if(_UseForCompose_W == null)
					{
						_UseForCompose_W = TearOff.UseForCompose;
					}
					
					return _UseForCompose_W;
				}
			}
		
			/// <summary>
			/// Clears the per-column cache and the Query's aggregate list together, for the same
			/// reason as WhereClauseReset. Doing only one of the two would leave the cache and the
			/// Query out of step.
			/// </summary>
			public void AggregateClauseReset()
			{
				_ReplyID_W = null;
				_ReplyName_W = null;
				_FilePath_W = null;
				_QuickMenu_W = null;
				_Description_W = null;
				_AccountID_W = null;
				_AccountName_W = null;
				_NoPauseSend_W = null;
				_EntryID_W = null;
				_StoreID_W = null;
				_ForwardTo_W = null;
				_ForwardCc_W = null;
				_ForwardBcc_W = null;
				_UseForReplies_W = null;
				_UseForForwards_W = null;
				_UseForCompose_W = null;
				this._entity.Query.FlushAggregateParameters();
			}
		
			private AggregateParameter _ReplyID_W = null;
			private AggregateParameter _ReplyName_W = null;
			private AggregateParameter _FilePath_W = null;
			private AggregateParameter _QuickMenu_W = null;
			private AggregateParameter _Description_W = null;
			private AggregateParameter _AccountID_W = null;
			private AggregateParameter _AccountName_W = null;
			private AggregateParameter _NoPauseSend_W = null;
			private AggregateParameter _EntryID_W = null;
			private AggregateParameter _StoreID_W = null;
			private AggregateParameter _ForwardTo_W = null;
			private AggregateParameter _ForwardCc_W = null;
			private AggregateParameter _ForwardBcc_W = null;
			private AggregateParameter _UseForReplies_W = null;
			private AggregateParameter _UseForForwards_W = null;
			private AggregateParameter _UseForCompose_W = null;

		
			private TearOffAggregateParameter _tearOff = null;
			/// <summary>
			/// The entity whose Query receives every aggregate created through this clause.
			/// </summary>
			private BusinessEntity _entity = null;
		}
		#endregion
		
		#region Parameters
		
		/// <summary>
		/// Each getter returns a new SQLiteParameter on every call. No instance is ever shared
		/// between commands or where and aggregate entries, so setting a value on one cannot leak
		/// into another query.
		/// </summary>
		protected class Parameters 
		{
		
			public static SQLiteParameter ReplyID
			{
				get
				{
					return new SQLiteParameter("@ReplyID", DbType.Int64);
				}
			}
			
			public static SQLiteParameter ReplyName
			{
				get
				{
					return new SQLiteParameter("@ReplyName", DbType.String);
				}
			}
			
			public static SQLiteParameter FilePath
			{
				get
				{
					return new SQLiteParameter("@FilePath", DbType.String);
				}
			}
			
			public static SQLiteParameter QuickMenu
			{
				get
				{
					// Boolean, like the other four flag parameters, matching the bool properties.
					return new SQLiteParameter("@QuickMenu", DbType.Boolean);
				}
			}
			
			public static SQLiteParameter Description
			{
				get
				{
					return new SQLiteParameter("@Description", DbType.String);
				}
			}
			
			public static SQLiteParameter AccountID
			{
				get
				{
					// Int32 here and Int64 for ReplyID follow the widths of the two typed
					// properties.
					return new SQLiteParameter("@AccountID", DbType.Int32);
				}
			}
			
			public static SQLiteParameter AccountName
			{
				get
				{
					return new SQLiteParameter("@AccountName", DbType.String);
				}
			}
			
			public static SQLiteParameter NoPauseSend
			{
				get
				{
					return new SQLiteParameter("@NoPauseSend", DbType.Boolean);
				}
			}
			
			public static SQLiteParameter EntryID
			{
				get
				{
					return new SQLiteParameter("@EntryID", DbType.String);
				}
			}
			
			public static SQLiteParameter StoreID
			{
				get
				{
					return new SQLiteParameter("@StoreID", DbType.String);
				}
			}
			
			public static SQLiteParameter ForwardTo
			{
				get
				{
					return new SQLiteParameter("@ForwardTo", DbType.String);
				}
			}
			
			public static SQLiteParameter ForwardCc
			{
				get
				{
					return new SQLiteParameter("@ForwardCc", DbType.String);
				}
			}
			
			public static SQLiteParameter ForwardBcc
			{
				get
				{
					return new SQLiteParameter("@ForwardBcc", DbType.String);
				}
			}
			
			public static SQLiteParameter UseForReplies
			{
				get
				{
					return new SQLiteParameter("@UseForReplies", DbType.Boolean);
				}
			}
			
			public static SQLiteParameter UseForForwards
			{
				get
				{
					return new SQLiteParameter("@UseForForwards", DbType.Boolean);
				}
			}
			
			public static SQLiteParameter UseForCompose
			{
				get
				{
					return new SQLiteParameter("@UseForCompose", DbType.Boolean);
				}
			}
			
		}
		#endregion
		
		#region ColumnNames
		
		/// <summary>
		/// These names must match the table's column names exactly. They are used as SourceColumn
		/// bindings.
		/// </summary>
		public class ColumnNames
		{ 
            /// <summary>
            /// Each column name is identical to its property name, so the two lookup tables below
            /// map every name to itself.
            /// </summary>
            public const string ReplyID = "ReplyID";
            public const string ReplyName = "ReplyName";
            public const string FilePath = "FilePath";
            public const string QuickMenu = "QuickMenu";
            public const string Description = "Description";
            public const string AccountID = "AccountID";
            public const string AccountName = "AccountName";
            public const string NoPauseSend = "NoPauseSend";
            public const string EntryID = "EntryID";
            public const string StoreID = "StoreID";
            public const string ForwardTo = "ForwardTo";
            public const string ForwardCc = "ForwardCc";
            public const string ForwardBcc = "ForwardBcc";
            public const string UseForReplies = "UseForReplies";
            public const string UseForForwards = "UseForForwards";
            public const string UseForCompose = "UseForCompose";
				
			/// <summary>
			/// Fills a static Hashtable on the first call and reuses it afterwards. Keys are
			/// compared case-sensitively, and an unknown name yields null rather than an exception.
			/// For example, "FilePath" gives "FilePath", while "filepath" gives null.
			/// </summary>
			static public string ToPropertyName(string columnName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
				
					ht[ReplyID] = _MsgAssistReply.PropertyNames.ReplyID;
					ht[ReplyName] = _MsgAssistReply.PropertyNames.ReplyName;
					ht[FilePath] = _MsgAssistReply.PropertyNames.FilePath;
					ht[QuickMenu] = _MsgAssistReply.PropertyNames.QuickMenu;
					ht[Description] = _MsgAssistReply.PropertyNames.Description;
					ht[AccountID] = _MsgAssistReply.PropertyNames.AccountID;
					ht[AccountName] = _MsgAssistReply.PropertyNames.AccountName;
					ht[NoPauseSend] = _MsgAssistReply.PropertyNames.NoPauseSend;
					ht[EntryID] = _MsgAssistReply.PropertyNames.EntryID;
					ht[StoreID] = _MsgAssistReply.PropertyNames.StoreID;
					ht[ForwardTo] = _MsgAssistReply.PropertyNames.ForwardTo;
					ht[ForwardCc] = _MsgAssistReply.PropertyNames.ForwardCc;
					ht[ForwardBcc] = _MsgAssistReply.PropertyNames.ForwardBcc;
					ht[UseForReplies] = _MsgAssistReply.PropertyNames.UseForReplies;
					ht[UseForForwards] = _MsgAssistReply.PropertyNames.UseForForwards;
					ht[UseForCompose] = _MsgAssistReply.PropertyNames.UseForCompose;

				}
				
				return (string)ht[columnName];
			}

			/// <summary>
			/// Static, so one table is shared by every instance. It stays null until ToPropertyName
			/// first runs.
			/// </summary>
			private static Hashtable ht = null;			 
		}
		#endregion
		
		#region PropertyNames
		
		public class PropertyNames
		{
            public const string ReplyID = "ReplyID";
            public const string ReplyName = "ReplyName";
            public const string FilePath = "FilePath";
            public const string QuickMenu = "QuickMenu";
            public const string Description = "Description";
            public const string AccountID = "AccountID";
            public const string AccountName = "AccountName";
            public const string NoPauseSend = "NoPauseSend";
            public const string EntryID = "EntryID";
            public const string StoreID = "StoreID";
            public const string ForwardTo = "ForwardTo";
            public const string ForwardCc = "ForwardCc";
            public const string ForwardBcc = "ForwardBcc";
            public const string UseForReplies = "UseForReplies";
            public const string UseForForwards = "UseForForwards";
            public const string UseForCompose = "UseForCompose";

			/// <summary>
			/// The reverse of ColumnNames.ToPropertyName, with the same lazy fill, case-sensitive
			/// keys and null result for unknown names.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
				
					ht[ReplyID] = _MsgAssistReply.ColumnNames.ReplyID;
					ht[ReplyName] = _MsgAssistReply.ColumnNames.ReplyName;
					ht[FilePath] = _MsgAssistReply.ColumnNames.FilePath;
					ht[QuickMenu] = _MsgAssistReply.ColumnNames.QuickMenu;
					ht[Description] = _MsgAssistReply.ColumnNames.Description;
					ht[AccountID] = _MsgAssistReply.ColumnNames.AccountID;
					ht[AccountName] = _MsgAssistReply.ColumnNames.AccountName;
					ht[NoPauseSend] = _MsgAssistReply.ColumnNames.NoPauseSend;
					ht[EntryID] = _MsgAssistReply.ColumnNames.EntryID;
					ht[StoreID] = _MsgAssistReply.ColumnNames.StoreID;
					ht[ForwardTo] = _MsgAssistReply.ColumnNames.ForwardTo;
					ht[ForwardCc] = _MsgAssistReply.ColumnNames.ForwardCc;
					ht[ForwardBcc] = _MsgAssistReply.ColumnNames.ForwardBcc;
					ht[UseForReplies] = _MsgAssistReply.ColumnNames.UseForReplies;
					ht[UseForForwards] = _MsgAssistReply.ColumnNames.UseForForwards;
					ht[UseForCompose] = _MsgAssistReply.ColumnNames.UseForCompose;

				}
				
				return (string)ht[propertyName];
			}

			private static Hashtable ht = null;			 
		}
		#endregion
		
		#region StringPropertyNames
		
		/// <summary>
		/// The member names of the s_ string properties, for code that looks members up by name.
		/// They are not column names and appear in neither lookup table.
		/// </summary>
		public class StringPropertyNames
		{
            public const string ReplyID = "s_ReplyID";
            public const string ReplyName = "s_ReplyName";
            public const string FilePath = "s_FilePath";
            public const string QuickMenu = "s_QuickMenu";
            public const string Description = "s_Description";
            public const string AccountID = "s_AccountID";
            public const string AccountName = "s_AccountName";
            public const string NoPauseSend = "s_NoPauseSend";
            public const string EntryID = "s_EntryID";
            public const string StoreID = "s_StoreID";
            public const string ForwardTo = "s_ForwardTo";
            public const string ForwardCc = "s_ForwardCc";
            public const string ForwardBcc = "s_ForwardBcc";
            public const string UseForReplies = "s_UseForReplies";
            public const string UseForForwards = "s_UseForForwards";
            public const string UseForCompose = "s_UseForCompose";
		}
		#endregion
		
		#region IDbCommand Interfaces

		protected override IDbCommand GetInsertCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType   = CommandType.Text;
			// Square brackets quote the identifiers, which SQLite accepts. Every value comes from
			// a named placeholder rather than string concatenation.
			cmd.CommandText = @"INSERT INTO [MsgAssistReply]
			(
				[ReplyName],
				[FilePath],
				[QuickMenu],
				[Description],
				[AccountID],
				[AccountName],
				[NoPauseSend],
				[EntryID],
				[StoreID],
				[ForwardTo],
				[ForwardCc],
				[ForwardBcc],
				[UseForReplies],
				[UseForForwards],
				[UseForCompose]
			)
			VALUES
			(
				@ReplyName,
				@FilePath,
				@QuickMenu,
				@Description,
				@AccountID,
				@AccountName,
				@NoPauseSend,
				@EntryID,
				@StoreID,
				@ForwardTo,
				@ForwardCc,
				@ForwardBcc,
				@UseForReplies,
				@UseForForwards,
				@UseForCompose
			)";
			// Attaches one parameter per column, each reading its value from the matching column
			// of the row being saved.
			CreateParameters(cmd);
			return cmd;
		}
		
		/// <summary>
		/// Writes all 15 non-key columns, not just the changed ones, and finds the row by ReplyID.
		/// Because every parameter reads the Current row version, the WHERE uses the row's current
		/// ReplyID; changing ReplyID on a loaded row would aim the update at the new id.
		/// </summary>
		protected override IDbCommand GetUpdateCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType   = CommandType.Text;
			cmd.CommandText   = @"UPDATE [MsgAssistReply] SET 
				[ReplyName]=@ReplyName,
				[FilePath]=@FilePath,
				[QuickMenu]=@QuickMenu,
				[Description]=@Description,
				[AccountID]=@AccountID,
				[AccountName]=@AccountName,
				[NoPauseSend]=@NoPauseSend,
				[EntryID]=@EntryID,
				[StoreID]=@StoreID,
				[ForwardTo]=@ForwardTo,
				[ForwardCc]=@ForwardCc,
				[ForwardBcc]=@ForwardBcc,
				[UseForReplies]=@UseForReplies,
				[UseForForwards]=@UseForForwards,
				[UseForCompose]=@UseForCompose
			WHERE
				[ReplyID]=@ReplyID";
			CreateParameters(cmd);
			return cmd; 
		}
		
		protected override IDbCommand GetDeleteCommand()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandType   = CommandType.Text;
			cmd.CommandText   = @"DELETE FROM [MsgAssistReply] 
			WHERE
				[ReplyID]=@ReplyID";
			int idx;
			SQLiteParameter parm;
			
			// Add returns the index of the new entry, which is used to fetch the parameter back
			// and set its source column and row version.
			idx = cmd.Parameters.Add(Parameters.ReplyID);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.ReplyID;
			parm.SourceVersion = DataRowVersion.Current;
	
            return cmd;
		}
	
		/// <summary>
		/// Adds all 16 parameters, each with SourceColumn set so a data adapter fills it from the
		/// row, and SourceVersion Current so edited values are sent. The parameters are bound by
		/// their @ names, so the order here need not follow the SQL. It returns the same command it
		/// was given.
		/// </summary>
		private IDbCommand CreateParameters(SQLiteCommand cmd)
		{
			int idx;
			SQLiteParameter parm;
			
			// ReplyID comes first. It is used by the update's WHERE and sits unused by the insert
			// text.
			idx = cmd.Parameters.Add(Parameters.ReplyID);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.ReplyID;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.ReplyName);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.ReplyName;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.FilePath);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.FilePath;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.QuickMenu);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.QuickMenu;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.Description);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.Description;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.AccountID);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.AccountID;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.AccountName);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.AccountName;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.NoPauseSend);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.NoPauseSend;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.EntryID);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.EntryID;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.StoreID);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.StoreID;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.ForwardTo);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.ForwardTo;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.ForwardCc);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.ForwardCc;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.ForwardBcc);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.ForwardBcc;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.UseForReplies);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.UseForReplies;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.UseForForwards);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.UseForForwards;
			parm.SourceVersion = DataRowVersion.Current;

			idx = cmd.Parameters.Add(Parameters.UseForCompose);
			parm = cmd.Parameters[idx];
			parm.SourceColumn = ColumnNames.UseForCompose;
			parm.SourceVersion = DataRowVersion.Current;
	
            return cmd;
		}
		
		#endregion
	}
}
