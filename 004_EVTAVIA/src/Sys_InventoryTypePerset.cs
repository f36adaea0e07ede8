/*
 * Maps rows of dbo.Sys_InventoryTypePerset to objects through LINQ to SQL, holding a
 * database-generated identity, two nullable integer columns and six text columns of up to 200
 * characters. Each column names its private field in Storage, so loading a row fills the fields
 * without calling the setters. The setters store a value only when it differs from the current one
 * and raise no change notifications, so the class keeps no tracking of its own beyond what the
 * data context does.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sys_InventoryTypePerset")]
    public class Sys_InventoryTypePerset {
		
		private int _Id;
		
		private System.Nullable<int> _SubId;
		
		private System.Nullable<int> _InventoryType;
		
		private string _usercode;
		
		private string _fullname;
		
		private string _comment;
		
		private string _Stockfullname;
		
		private string _Incomefullname;
		
		private string _Costfullname;
		
		public Sys_InventoryTypePerset() { }
		
		/// <summary>
		/// The database assigns this identity, and AutoSync.Always has LINQ to SQL write the new
		/// value into _Id after submit, so Id stays 0 on an unsaved object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Id {
			get {
				return this._Id;
			}
			set {
				if ((this._Id != value)) {
					this._Id = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;int&gt; mirrors the nullable Int column, so a database NULL loads as null
		/// rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubId", DbType="Int")]
		public System.Nullable<int> SubId {
			get {
				return this._SubId;
			}
			set {
				// The lifted != treats two nulls as equal and null against any number as
				// different, so assigning null over 5 stores it while assigning null over null
				// does nothing.
				if ((this._SubId != value)) {
					this._SubId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="Int")]
		public System.Nullable<int> InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this._InventoryType = value;
				}
			}
		}
		
		/// <summary>
		/// String != compares by value, not by reference, so assigning an equal but separate string
		/// leaves the field untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usercode", DbType="VarChar(200)")]
		public string usercode
		{
			get
			{
				return this._usercode;
			}
			set
			{
				if ((this._usercode != value))
				{
					this._usercode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullname", DbType="VarChar(200)")]
		public string fullname
		{
			get
			{
				return this._fullname;
			}
			set
			{
				if ((this._fullname != value))
				{
					this._fullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(200)")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stockfullname", DbType="VarChar(200)")]
		public string Stockfullname
		{
			get
			{
				return this._Stockfullname;
			}
			set
			{
				if ((this._Stockfullname != value))
				{
					this._Stockfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Incomefullname", DbType="VarChar(200)")]
		public string Incomefullname
		{
			get
			{
				return this._Incomefullname;
			}
			set
			{
				if ((this._Incomefullname != value))
				{
					this._Incomefullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costfullname", DbType="VarChar(200)")]
		public string Costfullname
		{
			get
			{
				return this._Costfullname;
			}
			set
			{
				if ((this._Costfullname != value))
				{
					this._Costfullname = value;
				}
			}
		}
	}
}
