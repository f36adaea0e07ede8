/*
 * Gives ERPA8Solrarel its database operations for dealer registration, device and image records,
 * each overriding a base-class member. Every method turns its arguments into SQL text by joining
 * resource-string fragments with the caller's values, then runs it through a new DbHelperSQL built
 * from DbName. Most methods first rewrite the virtual-name argument into a fragment: a formatted
 * piece when it is non-empty, a fixed resource string otherwise. Update and delete methods reduce
 * the affected-row count to a bool, and query methods return one table from the result set. The
 * methods work only from locals and arguments, so none depends on another having run first.
 */
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName{
	public partial class ERPA8Solrarel:BaseWEBEditionName{
	/// <summary>
	/// Builds the statement in one StringBuilder, sb, and strSql is reassigned to the appender's
	/// return value at each step, so sb holds the text that finally runs.
	/// </summary>
	public override bool UpdateDealersData(Model.Belrator_Register model, string virualname,string DbName){
	string LocalID="";
	// LocalID is built once here but used only in the closing clause appended after the field
	// fragments.
	if(!string.IsNullOrEmpty(virualname)){LocalID=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(192448), virualname,DataAccessHelpers.ResourceStrings.GetString(3626));}else{LocalID=DataAccessHelpers.ResourceStrings.GetString(194107);}
	StringBuilder sb=new StringBuilder();StringBuilder strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.ResourceStrings.GetString(341231));
	// Each of the six model fields follows the same pattern: a non-null value is wrapped between
	// its own resource prefix and a shared suffix, and a null value appends a different fixed
	// fragment in its place. A null field therefore still adds text rather than being skipped.
	if(model.licensekey!=null){strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(194233),model.licensekey,DataAccessHelpers.ResourceStrings.GetString(5400)));}else{strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.ResourceStrings.GetString(194262));}
	if(model.username!=null){strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(194303),model.username,DataAccessHelpers.ResourceStrings.GetString(5400)));}else{strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.ResourceStrings.GetString(194338));}
	if(model.sys_usercode!=null){strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(194385),model.sys_usercode,DataAccessHelpers.ResourceStrings.GetString(5400)));}else{strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.ResourceStrings.GetString(194424));}
	if(model.addtime!=null){strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(194475),model.addtime,DataAccessHelpers.ResourceStrings.GetString(5400)));}else{strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.ResourceStrings.GetString(194520));}	
	if(model.enc_date!=null){strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(194577),model.enc_date,DataAccessHelpers.ResourceStrings.GetString(5400)));}else{strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.ResourceStrings.GetString(194590));}
	if(model.nodenum!=null){strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(194615),model.nodenum,DataAccessHelpers.ResourceStrings.GetString(5400)));}else{strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.ResourceStrings.GetString(194632));}	
	// Finds the first occurrence of a resource-string marker in the assembled text. If it is
	// absent, IndexOf returns -1 and the Remove call below throws ArgumentOutOfRangeException.
	int position=Support.SingletonHolder116.ToText(sb).IndexOf(DataAccessHelpers.ResourceStrings.GetString(64));	
	// Deletes a fixed-length span starting at that marker; the span length comes from
	// IntConstants, so it must match the marker text.
	sb.Remove(position, DataAccessHelpers.IntConstants.GetIndex(21764));
	// Appends the closing clause after the trimming, combining model.LPC_REG_ID with the LocalID
	// fragment built earlier.
	strSql=DataAccessHelpers.StringBuilderAppender.Append(sb,DataAccessHelpers.SqlClauseBuilder.Append(DataAccessHelpers.ResourceStrings.GetString(194661),model.LPC_REG_ID,DataAccessHelpers.ResourceStrings.GetString(4546),LocalID));
	// The affected-row count is compared with an IntConstants threshold. Each branch returns
	// whether its own constant is non-zero, so the bool comes from the constants and not directly
	// from the count.
	if(new DbHelperSQL(DbName).ExecuteSql(Support.SingletonHolder116.ToText(sb))>DataAccessHelpers.IntConstants.GetIndex(21768)){return DataAccessHelpers.IntConstants.GetIndex(21772)!=0;}return DataAccessHelpers.IntConstants.GetIndex(21776)!=0;}
	
	/// <summary>
	/// Uses a different resource entry to wrap the virtual name than the update methods do, so the
	/// two fragments are not interchangeable.
	/// </summary>
	public override int GetDealersRegisterUserCount(string VirualName,string DbName){
	if(!string.IsNullOrEmpty(VirualName)){VirualName=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(193157),VirualName,DataAccessHelpers.ResourceStrings.GetString(75));}else{VirualName=DataAccessHelpers.ResourceStrings.GetString(194708);}
	// Reads one cell, chosen by table, row and column indexes from IntConstants, as text and
	// parses it. int.Parse throws if the text isn't an integer, and a missing table or row throws
	// before parsing.
	string strSql=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(341296),VirualName,DataAccessHelpers.ResourceStrings.GetString(194949));return int.Parse(new DbHelperSQL(DbName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(21780)].Rows[DataAccessHelpers.IntConstants.GetIndex(21784)][DataAccessHelpers.IntConstants.GetIndex(21788)].ToString());}
	public override bool DelDealersImieInfo(string pcid,string uniqueid,string VirualName,string DbName){
	
	if(!string.IsNullOrEmpty(VirualName)){VirualName=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(193157),VirualName,DataAccessHelpers.ResourceStrings.GetString(75));}else{VirualName=DataAccessHelpers.ResourceStrings.GetString(194708);}
	// The array length and every slot index come from IntConstants, so the slots must line up with
	// the order in which the fragments join.
	string[] c=new string[DataAccessHelpers.IntConstants.GetIndex(21792)];
	c[DataAccessHelpers.IntConstants.GetIndex(21796)]=DataAccessHelpers.ResourceStrings.GetString(341478);
	c[DataAccessHelpers.IntConstants.GetIndex(21800)]=uniqueid;
	c[DataAccessHelpers.IntConstants.GetIndex(21804)]=DataAccessHelpers.ResourceStrings.GetString(3626);
	c[DataAccessHelpers.IntConstants.GetIndex(21808)]=VirualName;
	c[DataAccessHelpers.IntConstants.GetIndex(21812)]=DataAccessHelpers.ResourceStrings.GetString(195092);
	// string.Concat treats a null element as empty, so a null uniqueid or an unfilled slot adds
	// nothing to the text instead of throwing.
	string strSql=string.Concat(c);
	// Unlike the update methods, this compares with <=, so the first constant is returned when the
	// count is at or below the threshold.
	if(new DbHelperSQL(DbName).ExecuteSql(Support.SingletonHolder116.ToText(strSql))<=DataAccessHelpers.IntConstants.GetIndex(21816)){return DataAccessHelpers.IntConstants.GetIndex(21820)!=0;}return DataAccessHelpers.IntConstants.GetIndex(21824)!=0;}
	
	/// <summary>
	/// Wraps the virtual name with resource entries of its own, distinct from the other methods.
	/// </summary>
	public override bool DelDealersRegisterUser(string VirualName,string DbName){
	
	if(!string.IsNullOrEmpty(VirualName)){VirualName=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(195097),VirualName,DataAccessHelpers.ResourceStrings.GetString(3626));}else{VirualName=DataAccessHelpers.ResourceStrings.GetString(195128);}
	string strSql=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(341628),VirualName,DataAccessHelpers.ResourceStrings.GetString(195278));
	// Passes strSql straight to ExecuteSql, where DelDealersImieInfo first routes its text through
	// SingletonHolder116.ToText.
	if(new DbHelperSQL(DbName).ExecuteSql(strSql)<=DataAccessHelpers.IntConstants.GetIndex(21828)){return DataAccessHelpers.IntConstants.GetIndex(21832)!=0;}return DataAccessHelpers.IntConstants.GetIndex(21836)!=0;}
	
	/// <summary>
	/// Builds an optional filter clause and returns the first table of the query's result set.
	/// </summary>
	public override DataTable GetUserRegisterInfo(string imie,string name,string type,string tel,string order,string virualname,string DbName){
	// Filters are added in the fixed order name, type, tel, imie. Each non-empty value is trimmed
	// and placed between its own prefix and a shared suffix, and null or empty values add nothing,
	// so with no filters strWhere stays "".
	string strWhere="";if(!string.IsNullOrEmpty(name)){strWhere=DataAccessHelpers.SqlClauseBuilder.Append(strWhere,DataAccessHelpers.ResourceStrings.GetString(272308),name.Trim(),DataAccessHelpers.ResourceStrings.GetString(166666));}
	if(!string.IsNullOrEmpty(type)){strWhere=DataAccessHelpers.SqlClauseBuilder.Append(strWhere,DataAccessHelpers.ResourceStrings.GetString(272353),type.Trim(),DataAccessHelpers.ResourceStrings.GetString(166666));}
	if(!string.IsNullOrEmpty(tel)){strWhere=DataAccessHelpers.SqlClauseBuilder.Append(strWhere,DataAccessHelpers.ResourceStrings.GetString(272400),tel.Trim(),DataAccessHelpers.ResourceStrings.GetString(166666));}
	if(!string.IsNullOrEmpty(imie)){strWhere=DataAccessHelpers.SqlClauseBuilder.Append(strWhere,DataAccessHelpers.ResourceStrings.GetString(272445),imie.Trim(),DataAccessHelpers.ResourceStrings.GetString(166666));}
	// The virtual-name fragment goes before strWhere in the final statement, because
	// SqlClauseBuilder.Append joins its arguments in the order given.
	if(!string.IsNullOrEmpty(virualname)){virualname=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(191056),virualname,DataAccessHelpers.ResourceStrings.GetString(3626));}else{virualname=DataAccessHelpers.ResourceStrings.GetString(193900);}
	string strSql=DataAccessHelpers.SqlClauseBuilder.Append(DataAccessHelpers.ResourceStrings.GetString(341723),virualname,strWhere,DataAccessHelpers.ResourceStrings.GetString(272861));return new DbHelperSQL(DbName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(21840)];}

	
	/// <summary>
	/// Assembles the statement from six slots: upid, Guid and the virtual-name fragment, each
	/// following a fixed resource piece.
	/// </summary>
	public override bool UpdateDealersUserUpID(string Guid,string upid,string VirualName,string DbName){
	
	if(!string.IsNullOrEmpty(VirualName)){VirualName=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(192448),VirualName,DataAccessHelpers.ResourceStrings.GetString(3626));}else{VirualName=DataAccessHelpers.ResourceStrings.GetString(342087);}
	string[] c=new string[DataAccessHelpers.IntConstants.GetIndex(21844)];
	c[DataAccessHelpers.IntConstants.GetIndex(21848)]=DataAccessHelpers.ResourceStrings.GetString(342162);
	c[DataAccessHelpers.IntConstants.GetIndex(21852)]=upid;
	c[DataAccessHelpers.IntConstants.GetIndex(21856)]=DataAccessHelpers.ResourceStrings.GetString(195397);
	c[DataAccessHelpers.IntConstants.GetIndex(21860)]=Guid;
	c[DataAccessHelpers.IntConstants.GetIndex(21864)]=DataAccessHelpers.ResourceStrings.GetString(75);
	c[DataAccessHelpers.IntConstants.GetIndex(21868)]=VirualName;
	// Runs through ExecuteNonQuery, where the delete methods use ExecuteSql; the result is reduced
	// to a bool in the same threshold-and-constant way.
	string strSql=string.Concat(c);
	if(new DbHelperSQL(DbName).ExecuteNonQuery(strSql)>DataAccessHelpers.IntConstants.GetIndex(21872)){return DataAccessHelpers.IntConstants.GetIndex(21876)!=0;}return DataAccessHelpers.IntConstants.GetIndex(21880)!=0;}
	
	
	/// <summary>
	/// Combines a resource prefix, imie, a separator and the virtual-name fragment into one
	/// statement.
	/// </summary>
	public override bool UpdateDealersOne(string imie,string VirualName,string DbName){
	
	if(!string.IsNullOrEmpty(VirualName)){VirualName=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(192448),VirualName,DataAccessHelpers.ResourceStrings.GetString(3626));}else{VirualName=DataAccessHelpers.ResourceStrings.GetString(342087);}
	
	string strSql=DataAccessHelpers.SqlClauseBuilder.Append(DataAccessHelpers.ResourceStrings.GetString(342257),imie,DataAccessHelpers.ResourceStrings.GetString(3626),VirualName);
	if(new DbHelperSQL(DbName).ExecuteNonQuery(strSql)>DataAccessHelpers.IntConstants.GetIndex(21884)){return DataAccessHelpers.IntConstants.GetIndex(21888)!=0;}return DataAccessHelpers.IntConstants.GetIndex(21892)!=0;}
	
	/// <summary>
	/// Uses the same slot layout as UpdateDealersUserUpID, with the deleted value in place of upid
	/// and a different leading resource piece, so both statements share their middle and trailing
	/// pieces.
	/// </summary>
	public override bool DealersLeavingorRestore(string Guid,string deleted,string VirualName,string DbName){
	
	if(!string.IsNullOrEmpty(VirualName)){VirualName=DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(192448),VirualName,DataAccessHelpers.ResourceStrings.GetString(3626));}else{VirualName=DataAccessHelpers.ResourceStrings.GetString(342087);}
	string[] c=new string[DataAccessHelpers.IntConstants.GetIndex(21896)];
	c[DataAccessHelpers.IntConstants.GetIndex(21900)]=DataAccessHelpers.ResourceStrings.GetString(342366);
	c[DataAccessHelpers.IntConstants.GetIndex(21904)]=deleted;
	c[DataAccessHelpers.IntConstants.GetIndex(21908)]=DataAccessHelpers.ResourceStrings.GetString(195397);
	c[DataAccessHelpers.IntConstants.GetIndex(21912)]=Guid;
	c[DataAccessHelpers.IntConstants.GetIndex(21916)]=DataAccessHelpers.ResourceStrings.GetString(3626);
	c[DataAccessHelpers.IntConstants.GetIndex(21920)]=VirualName;
	string strSql=string.Concat(c);
	if(new DbHelperSQL(DbName).ExecuteNonQuery(strSql)>DataAccessHelpers.IntConstants.GetIndex(21924)){return DataAccessHelpers.IntConstants.GetIndex(21928)!=0;}return DataAccessHelpers.IntConstants.GetIndex(21932)!=0;}
	
	/// <summary>
	/// Appends contion verbatim after a fixed resource prefix, so the caller supplies the whole
	/// remainder of the statement; GetDataByEmp and GetDataByImgType follow the same pattern with
	/// their own prefixes.
	/// </summary>
	public override DataTable GetDataByCus(string contion,string DbName){
	string strSql=Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(342467),contion);return new DbHelperSQL(DbName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(21936)];}

	public override DataTable GetDataByEmp(string contion,string DbName){
	string strSql=Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(343201),contion);return new DbHelperSQL(DbName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(21940)];}

	public override DataTable GetDataByImgType(string contion,string DbName){
	string strSql=Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(343597),contion);return new DbHelperSQL(DbName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(21944)];}
	}
}
