/*
 * Provides data access for Model.Belrator_BillIndex_List records: inserting, updating, deleting,
 * checking existence, loading one record, listing, counting and paging. Every method builds SQL
 * text by joining fragments from StringTable with values passed through PubConstant.GetSqlValue.
 * It runs that text on the database returned by DbHelperSQL.getDataBase(DbName), so the caller
 * picks the database on each call. Model fields are read and written only through static accessor
 * classes, each with a Get or Set taking the model. No state is kept between calls, and the
 * strWhere, orderby and filedOrder arguments are pasted into the SQL exactly as given.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using Support;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Belrator_BillIndex_List
	/// </summary>
	public class Belrator_BillIndex_List
	{
		/// <summary>
		/// Has no fields and does no setup, so one instance can serve any number of databases and
		/// calls in any order.
		/// </summary>
		public Belrator_BillIndex_List()
		{}
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
	{
		// Passes two StringTable fragments and a null third argument to the database helper's
		// GetMaxID. The first fragment is also the first column name GetModel reads, and the query
		// runs on whichever database DbName selects.
		return DbHelperSQL.getDataBase(DbName).GetMaxID(StringTable.GetString(3015256), StringTable.GetString(3017648), null);
}

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName,string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(3017695));
            // The bill number is placed between two fixed fragments after going through
            // GetSqlValue. Delete builds its condition from the same leading fragment but closes
            // it with a different one.
            strSql.Append(StringTable.GetString(3012017) + PubConstant.GetSqlValue(BillNumberID) + StringTable.GetString(3626));
            return DbHelperSQL.getDataBase(DbName).Exists(strSql.ToString());
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(string EDITIONNAME, string DbName, Model.Belrator_BillIndex_List model)
        {
            // Builds an insert in three buffers. strSql1 collects one fragment per included
            // column, strSql2 collects the matching values in the same order, and strSql wraps
            // both at the end. The nth column fragment must always line up with the nth value, so
            // any new field has to be appended to both buffers inside the same branch.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Each optional field follows one pattern: a null model value leaves the field out of
            // both lists, and the statement never names it. A non-null value adds its column
            // fragment, plus the value from GetSqlValue wrapped between fragments 75 and 5400.
            if (ModelBillNumberReader.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(2644884));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelBillNumberReader.Get(model)) + StringTable.GetString(5400));
            }
            // This field has no null skip: both branches append the same column fragment. When the
            // value is null, fragment 3017803 is written in place of a value. Because this column
            // is always listed, strSql1 and strSql2 are never empty by the time they are trimmed
            // below.
            if (Holder016.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017784));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Holder016.Get(model)) + StringTable.GetString(5400));
            }
            else
            {
                strSql1.Append(StringTable.GetString(3017784));
                strSql2.Append(StringTable.GetString(3017803));
            }
            if (Holder071.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017812));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Holder071.Get(model)) + StringTable.GetString(5400));
            }
            if (SharedHolder128.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017841));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(SharedHolder128.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderD.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017866));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderD.Get(model)) + StringTable.GetString(5400));
            }
            // EDITIONNAME must not be null, because Contains is called on it directly. The
            // Holder0013 column is added only when the edition name contains the given StringTable
            // fragment. With any other edition that column is left out even if the model carries a
            // value.
            if (EDITIONNAME.Contains(StringTable.GetString(1885003)))
            {
                if (Holder0013.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(3017887));
                    strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Holder0013.Get(model)) + StringTable.GetString(5400));
                }
            }
            if (ModelFieldReaderF.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017916));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderF.Get(model)) + StringTable.GetString(5400));
            }
            if (Holder0582.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017935));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Holder0582.Get(model)) + StringTable.GetString(5400));
            }
            if (Holder0203.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017958));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Holder0203.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderI.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017977));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderI.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderJ.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3012548));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderJ.Get(model)) + StringTable.GetString(5400));
            }
            if (InstanceHolder086.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3012567));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(InstanceHolder086.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderL.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3017998));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderL.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderM.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018015));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderM.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderN.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018032));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderN.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderO.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018051));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderO.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderP.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018070));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderP.Get(model)) + StringTable.GetString(5400));
            }
            // Unlike the other optional fields, this one is also skipped when it is empty or
            // whitespace only. Update below checks it for null only, so a blank value is written
            // there but not here.
            if (SingletonHolder115.Get(model) != null && SingletonHolder115.Get(model).Trim().Length != 0)
            {
                strSql1.Append(StringTable.GetString(3018085));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(SingletonHolder115.Get(model)) + StringTable.GetString(5400));
            }
            if (StaticHolder017.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018104));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(StaticHolder017.Get(model)) + StringTable.GetString(5400));
            }
            if (SharedSlot042.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018129));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(SharedSlot042.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderT.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018156));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderT.Get(model)) + StringTable.GetString(5400));
            }
            if (SharedHolder103.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018179));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(SharedHolder103.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderV.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018204));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderV.Get(model)) + StringTable.GetString(5400));
            }
            if (Holder1432.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018229));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Holder1432.Get(model)) + StringTable.GetString(5400));
            }
            if (Meadow.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018250));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Meadow.Get(model)) + StringTable.GetString(5400));
            }
            if (ModelFieldReaderY.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018265));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(ModelFieldReaderY.Get(model)) + StringTable.GetString(5400));
            }
            if (Yarrow.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018282));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Yarrow.Get(model)) + StringTable.GetString(5400));
            }
            if (SingletonHolder123.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018303));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(SingletonHolder123.Get(model)) + StringTable.GetString(5400));
            }
            if (SingletonHolder126.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018318));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(SingletonHolder126.Get(model)) + StringTable.GetString(5400));
            }
            if (SharedSlot108.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(3018337));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(SharedSlot108.Get(model)) + StringTable.GetString(5400));
            }
            if (Holder113.Get(model) != null)
            {
                strSql1.Append(StringTable.GetString(108648));
                strSql2.Append(StringTable.GetString(75) + PubConstant.GetSqlValue(Holder113.Get(model)) + StringTable.GetString(5400));
            }
            strSql.Append(StringTable.GetString(3018354));
            // Cuts the trailing part of the column list, with the length taken from IntConstants.
            // If the buffer were shorter than that count, Remove would get a negative start index
            // and throw ArgumentOutOfRangeException. The always-listed column above keeps the
            // buffer from being empty.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - IntConstants.GetIndex(271532)));
            strSql.Append(StringTable.GetString(12543));
            strSql.Append(StringTable.GetString(108745));
            // The value list is trimmed in the same way, with its own IntConstants count. It then
            // gets the same closing fragment 12543 as the column list.
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - IntConstants.GetIndex(271536)));
            strSql.Append(StringTable.GetString(12543));
            strSql.Append(StringTable.GetString(5478));
            // GetSingle runs the assembled statement through Holder0652 and returns one object.
            // The rest of the method branches on whether that object is null.
            object obj = Holder0652.GetSingle(DbHelperSQL.getDataBase(DbName), strSql.ToString());
            if (obj == null)
            {
                // When no single value came back, a second statement is built that embeds the
                // model's bill number twice. Each copy follows its own leading fragment and is
                // closed by fragment 16124. The bill number is read again here even when it was
                // null and was left out of the insert.
                string strSql3 = StringTable.GetString(3018427) + PubConstant.GetSqlValue(ModelBillNumberReader.Get(model)) + StringTable.GetString(16124);
                strSql3 = strSql3 + StringTable.GetString(3018530) + PubConstant.GetSqlValue(ModelBillNumberReader.Get(model)) + StringTable.GetString(16124);

                // ExecuteSql's return value is ignored, and the method reports a fixed
                // IntConstants value instead of anything read from the database.
                DbHelperSQL.getDataBase(DbName).ExecuteSql(strSql3);
                return IntConstants.GetIndex(271540);
            }
            else
            {
                // When GetSingle does return a value, it is converted to the int result. A value
                // that cannot be converted throws here rather than falling back to the constant
                // above.
                return Convert.ToInt32(obj);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName, Model.Belrator_BillIndex_List model)
		{
			// Builds an update as one statement: a leading fragment, then one assignment fragment
			// per field, then the row condition. Most fields have an else branch that writes a
			// fixed fragment when the model value is null, so those columns are always part of the
			// statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(3018643));
			// The bill number has no else branch, so a null bill number leaves that column
			// unchanged. Update also never writes Holder016, Holder071, ModelFieldReaderD,
			// Holder0013, ModelFieldReaderF, ModelFieldReaderT, SharedHolder103,
			// ModelFieldReaderV, Holder1432, Meadow or SharedSlot108, all of which Add can insert.
			if (ModelBillNumberReader.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3018714) + PubConstant.GetSqlValue(ModelBillNumberReader.Get(model)) + StringTable.GetString(5400));
			}
			if (SharedHolder128.Get(model) != null)
			{
				// This branch ends its value with fragment 64 instead of 5400. Several later
				// branches do the same for ModelFieldReaderO, ModelFieldReaderP,
				// SingletonHolder115, Holder0582, StaticHolder017 and SharedSlot042. The removal
				// step after the last field searches for that fragment.
				strSql.Append(StringTable.GetString(3018743) + PubConstant.GetSqlValue(SharedHolder128.Get(model)) + StringTable.GetString(64));
			}
			else
			{
				strSql.Append(StringTable.GetString(3018768));
			}
			if (Holder0203.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3018807) + PubConstant.GetSqlValue(Holder0203.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3018828));
			}
			if (ModelFieldReaderI.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3018861) + PubConstant.GetSqlValue(ModelFieldReaderI.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3018884));
			}
			if (ModelFieldReaderJ.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3013574) + PubConstant.GetSqlValue(ModelFieldReaderJ.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3013595));
			}
			if (InstanceHolder086.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3013628) + PubConstant.GetSqlValue(InstanceHolder086.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3013651));
			}
			if (ModelFieldReaderL.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3018919) + PubConstant.GetSqlValue(ModelFieldReaderL.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3018938));
			}
			if (ModelFieldReaderM.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3018969) + PubConstant.GetSqlValue(ModelFieldReaderM.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3018988));
			}
			if (ModelFieldReaderN.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019019) + PubConstant.GetSqlValue(ModelFieldReaderN.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019040));
			}
			if (ModelFieldReaderO.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019073) + PubConstant.GetSqlValue(ModelFieldReaderO.Get(model)) + StringTable.GetString(64));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019092));
			}
			if (ModelFieldReaderP.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019125) + PubConstant.GetSqlValue(ModelFieldReaderP.Get(model)) + StringTable.GetString(64));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019140));
			}
			if (SingletonHolder115.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019169) + PubConstant.GetSqlValue(SingletonHolder115.Get(model)) + StringTable.GetString(64));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019188));
			}
			if (Holder0582.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019221) + PubConstant.GetSqlValue(Holder0582.Get(model)) + StringTable.GetString(64));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019244));
			}
			if (StaticHolder017.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019281) + PubConstant.GetSqlValue(StaticHolder017.Get(model)) + StringTable.GetString(64));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019306));
			}
			if (SharedSlot042.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019345) + PubConstant.GetSqlValue(SharedSlot042.Get(model)) + StringTable.GetString(64));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019372));
			}
			if (ModelFieldReaderY.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019413) + PubConstant.GetSqlValue(ModelFieldReaderY.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019432));
			}
			if (Yarrow.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019463) + PubConstant.GetSqlValue(Yarrow.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019486));
			}
			if (SingletonHolder123.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019521) + PubConstant.GetSqlValue(SingletonHolder123.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019538));
			}
			if (SingletonHolder126.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(3019567) + PubConstant.GetSqlValue(SingletonHolder126.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3019588));
			}
			if (Holder113.Get(model) != null)
			{
				strSql.Append(StringTable.GetString(109130) + PubConstant.GetSqlValue(Holder113.Get(model)) + StringTable.GetString(5400));
			}
			else
			{
				strSql.Append(StringTable.GetString(3014124));
			}
			// IndexOf finds the first place fragment 64 occurs anywhere in the statement, not the
			// last, so which branch's text is touched depends on the earlier fields. If the
			// fragment does not occur at all, n is -1.
			int n = strSql.ToString().IndexOf(StringTable.GetString(64));
			// Removes a fixed number of characters, taken from IntConstants, starting at n. With n
			// equal to -1, or too few characters left after n, Remove throws
			// ArgumentOutOfRangeException.
			strSql.Remove(n, IntConstants.GetIndex(271544));
			// Closes with the row condition from format fragment 109226, the same format GetModel
			// fills with Num. Here it is filled with the model's SharedSlot029 value, which
			// GetModel never sets, so the caller must supply it before calling Update.
			strSql.Append(string.Format(StringTable.GetString(109226), (object)SharedSlot029.Get(model)));
			// The number of affected rows is compared against an IntConstants threshold. Each
			// branch turns a different IntConstants value into the bool result by testing it
			// against zero.
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) > IntConstants.GetIndex(271548))
			{
				return IntConstants.GetIndex(271552) != 0;
			}
			else
			{
				return IntConstants.GetIndex(271556) != 0;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName, string BillNumberID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(3019621));
			// The bill number goes through GetSqlValue between the leading fragment shared with
			// Exists and fragment 75. The result follows the same threshold-and-constant pattern
			// as Update.
			strSql.Append(StringTable.GetString(3012017) + PubConstant.GetSqlValue(BillNumberID) + StringTable.GetString(75));
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) > IntConstants.GetIndex(271560))
			{
				return IntConstants.GetIndex(271564) != 0;
			}
			else
			{
				return IntConstants.GetIndex(271568) != 0;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DbName,string Numlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(3019621));
			// The comma-joined or similar Numlist is passed to BasePhoneInterface.QuoteSqlList and
			// embedded between two fragments, so one statement removes every listed number. It
			// starts from the same leading fragment as Delete.
			strSql.Append(StringTable.GetString(3014327) + BasePhoneInterface.QuoteSqlList(Numlist) + StringTable.GetString(1380503));
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) > IntConstants.GetIndex(271572))
			{
				return IntConstants.GetIndex(271576) != 0;
			}
			else
			{
				return IntConstants.GetIndex(271580) != 0;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Belrator_BillIndex_List GetModel(string DbName, int Num)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(3014358));
			strSql.Append(StringTable.GetString(3019694));
			strSql.Append(StringTable.GetString(3020556));
            // Loads the record whose key fills the same format fragment 109226 that Update uses.
            // The model is created before the query, but it is returned only if rows come back.
            strSql.Append(string.Format(StringTable.GetString(109226), (object)Num));
			Model.Belrator_BillIndex_List model=new Model.Belrator_BillIndex_List();
            DataSet ds = DbHelperSQL.getDataBase(DbName).Query(strSql.ToString());
            // Only proceeds when the row count of the chosen table exceeds an IntConstants
            // threshold. Only the single row at the IntConstants row index is read, and any
            // further rows are ignored.
            if (ds.Tables[IntConstants.GetIndex(271584)].Rows.Count > IntConstants.GetIndex(271588))
			{
                // Each column is read through GetCell three times: a null test, an empty-text
                // test, then the read that feeds the setter. A database NULL arrives as DBNull,
                // whose ToString is empty, so it is the second test that skips NULL columns and
                // leaves that model field at its default.
                if (GetCell(ds, IntConstants.GetIndex(271592), IntConstants.GetIndex(271596), StringTable.GetString(3015256)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271600), IntConstants.GetIndex(271604), StringTable.GetString(3015256)).ToString() != "")
                    {
                        // The first column is parsed with int.Parse, so non-numeric text there
                        // throws FormatException. Every other column is stored as its string form.
                        ParameterAdder.Set(model, int.Parse(GetCell(ds, IntConstants.GetIndex(271608), IntConstants.GetIndex(271612), StringTable.GetString(3015256)).ToString()));
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271616), IntConstants.GetIndex(271620), StringTable.GetString(3015263)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271624), IntConstants.GetIndex(271628), StringTable.GetString(3015263)).ToString() != "")
                    {
                        Holder1303.Set(model, GetCell(ds, IntConstants.GetIndex(271632), IntConstants.GetIndex(271636), StringTable.GetString(3015263)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271640), IntConstants.GetIndex(271644), StringTable.GetString(3020617)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271648), IntConstants.GetIndex(271652), StringTable.GetString(3020617)).ToString() != "")
                    {
                        Holder092.Set(model, GetCell(ds, IntConstants.GetIndex(271656), IntConstants.GetIndex(271660), StringTable.GetString(3020617)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271664), IntConstants.GetIndex(271668), StringTable.GetString(3020640)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271672), IntConstants.GetIndex(271676), StringTable.GetString(3020640)).ToString() != "")
                    {
                        SingletonHolder074.Set(model, GetCell(ds, IntConstants.GetIndex(271680), IntConstants.GetIndex(271684), StringTable.GetString(3020640)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271688), IntConstants.GetIndex(271692), StringTable.GetString(3020661)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271696), IntConstants.GetIndex(271700), StringTable.GetString(3020661)).ToString() != "")
                    {
                        InstanceHolder125.Set(model, GetCell(ds, IntConstants.GetIndex(271704), IntConstants.GetIndex(271708), StringTable.GetString(3020661)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271712), IntConstants.GetIndex(271716), StringTable.GetString(3020678)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271720), IntConstants.GetIndex(271724), StringTable.GetString(3020678)).ToString() != "")
                    {
                        Holder0442.Set(model, GetCell(ds, IntConstants.GetIndex(271728), IntConstants.GetIndex(271732), StringTable.GetString(3020678)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271736), IntConstants.GetIndex(271740), StringTable.GetString(3015385)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271744), IntConstants.GetIndex(271748), StringTable.GetString(3015385)).ToString() != "")
                    {
                        SharedSlot097.Set(model, GetCell(ds, IntConstants.GetIndex(271752), IntConstants.GetIndex(271756), StringTable.GetString(3015385)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271760), IntConstants.GetIndex(271764), StringTable.GetString(3015402)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271768), IntConstants.GetIndex(271772), StringTable.GetString(3015402)).ToString() != "")
                    {
                        InstanceHolder109.Set(model, GetCell(ds, IntConstants.GetIndex(271776), IntConstants.GetIndex(271780), StringTable.GetString(3015402)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271784), IntConstants.GetIndex(271788), StringTable.GetString(236874)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271792), IntConstants.GetIndex(271796), StringTable.GetString(236874)).ToString() != "")
                    {
                        Holder132.Set(model, GetCell(ds, IntConstants.GetIndex(271800), IntConstants.GetIndex(271804), StringTable.GetString(236874)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271808), IntConstants.GetIndex(271812), StringTable.GetString(3020697)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271816), IntConstants.GetIndex(271820), StringTable.GetString(3020697)).ToString() != "")
                    {
                        SingletonHolder140.Set(model, GetCell(ds, IntConstants.GetIndex(271824), IntConstants.GetIndex(271828), StringTable.GetString(3020697)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271832), IntConstants.GetIndex(271836), StringTable.GetString(3020712)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271840), IntConstants.GetIndex(271844), StringTable.GetString(3020712)).ToString() != "")
                    {
                        InstanceHolder020.Set(model, GetCell(ds, IntConstants.GetIndex(271848), IntConstants.GetIndex(271852), StringTable.GetString(3020712)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271856), IntConstants.GetIndex(271860), StringTable.GetString(3020729)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271864), IntConstants.GetIndex(271868), StringTable.GetString(3020729)).ToString() != "")
                    {
                        SingletonHolder143.Set(model, GetCell(ds, IntConstants.GetIndex(271872), IntConstants.GetIndex(271876), StringTable.GetString(3020729)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271880), IntConstants.GetIndex(271884), StringTable.GetString(3020746)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271888), IntConstants.GetIndex(271892), StringTable.GetString(3020746)).ToString() != "")
                    {
                        SharedSlot092.Set(model, GetCell(ds, IntConstants.GetIndex(271896), IntConstants.GetIndex(271900), StringTable.GetString(3020746)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271904), IntConstants.GetIndex(271908), StringTable.GetString(3020759)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271912), IntConstants.GetIndex(271916), StringTable.GetString(3020759)).ToString() != "")
                    {
                        SingletonHolder21.Set(model, GetCell(ds, IntConstants.GetIndex(271920), IntConstants.GetIndex(271924), StringTable.GetString(3020759)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271928), IntConstants.GetIndex(271932), StringTable.GetString(3020776)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271936), IntConstants.GetIndex(271940), StringTable.GetString(3020776)).ToString() != "")
                    {
                        Holder101.Set(model, GetCell(ds, IntConstants.GetIndex(271944), IntConstants.GetIndex(271948), StringTable.GetString(3020776)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271952), IntConstants.GetIndex(271956), StringTable.GetString(3020799)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271960), IntConstants.GetIndex(271964), StringTable.GetString(3020799)).ToString() != "")
                    {
                        Holder037.Set(model, GetCell(ds, IntConstants.GetIndex(271968), IntConstants.GetIndex(271972), StringTable.GetString(3020799)).ToString());
                    }
                }
                if (GetCell(ds, IntConstants.GetIndex(271976), IntConstants.GetIndex(271980), StringTable.GetString(29375)) != null)
                {
                    if (GetCell(ds, IntConstants.GetIndex(271984), IntConstants.GetIndex(271988), StringTable.GetString(29375)).ToString() != "")
                    {
                        SentinelHolder073.Set(model, GetCell(ds, IntConstants.GetIndex(271992), IntConstants.GetIndex(271996), StringTable.GetString(29375)).ToString());
                    }
                }
                // Reaching here means the row existed. Fields whose columns were NULL or empty
                // keep whatever defaults the new model had.
                return model;
			}
			else
			{
				// No matching row yields null rather than an empty model, so callers must check
				// before use.
				return null;
			}
		}

		/// <summary>
		/// Looks up one cell by table index, row index and column name. An unknown column name or
		/// an index out of range throws from the DataSet indexers rather than returning null.
		/// </summary>
		private static object GetCell(DataSet ds, int tableIndex, int rowIndex, string column)
		{
			return ds.Tables[tableIndex].Rows[rowIndex][column];
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(3020824));
			strSql.Append(StringTable.GetString(3021720));
			// strWhere must not be null, because Trim is called on it. A blank or whitespace-only
			// filter omits the filter fragment, and anything else is appended unchanged after
			// fragment 389705.
			if(strWhere.Trim()!="")
			{
				strSql.Append(StringTable.GetString(389705)+strWhere);
			}
			return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString());
		}


		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(string DbName, int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(51238));
            // The row limit fragment is added only when Top exceeds an IntConstants threshold.
            // Otherwise the select carries no limit.
            if (Top > IntConstants.GetIndex(272000))
			{
				strSql.Append(StringTable.GetString(3016430) + Top.ToString());
			}
			strSql.Append(StringTable.GetString(3021781));
			strSql.Append(StringTable.GetString(3021720));
			if(strWhere.Trim()!="")
			{
				strSql.Append(StringTable.GetString(389705)+strWhere);
			}
			// filedOrder is appended after fragment 39176 whether or not it is empty, unlike
			// strWhere, which is skipped when blank.
			strSql.Append(StringTable.GetString(39176)+filedOrder);
			return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string DbName, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(3022665));
			if(strWhere.Trim()!="")
			{
				strSql.Append(StringTable.GetString(389705)+strWhere);
			}
			// Runs the count statement through Holder0652.GetSingle. A null result returns a fixed
			// IntConstants value, and anything else is converted with Convert.ToInt32.
			object obj = Holder0652.GetSingle(DbHelperSQL.getDataBase(DbName), strSql.ToString());
			if (obj == null)
			{
				return IntConstants.GetIndex(272004);
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StringTable.GetString(1792676));
			strSql.Append(StringTable.GetString(1792709));
			// orderby must not be null because of the Trim call. When it is blank, default
			// fragment 3017338 takes the place of the caller's ordering.
			if(!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append(StringTable.GetString(1792764)+orderby);
			}
			else
			{
				strSql.Append(StringTable.GetString(3017338));
			}
			strSql.Append(StringTable.GetString(3022756));
			// The filter is added only when strWhere is not blank, and it is inserted after the
			// ordering part, between fragments 3022756 and 1792914.
			if(!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(StringTable.GetString(1792899)+strWhere);
			}
			strSql.Append(StringTable.GetString(1792914));
            // startIndex and endIndex fill placeholders 0 and 1 of format fragment 1792925. Which
            // rows of the ordered result come back depends on that fragment's bounds.
            strSql.AppendFormat(StringTable.GetString(1792925), startIndex, endIndex);
			return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
