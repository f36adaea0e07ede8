/*
 * Writes image bytes into the database named by DBName for the ERPV3IISolrarel partial class. SQL
 * text comes from StringTable entries, sometimes joined with caller-supplied identifiers, and goes
 * with the bytes to ExecuteSqlInsertImg on the connection from DbHelperSQL.getDataBase. That
 * call's integer is returned, except where UpdateSeal hands the work to SentinelHolder027 or
 * SharedSlot049. UpdateSeal chooses its path from a lookup's row count together with imagenum and
 * indexnum. UpdateImage2 and UpdateImage3 may run a preparatory statement before the image write.
 */
namespace DBUtility.WEBEditionName
{
	using DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Model;
	using System.Linq;
	using System.Web.SessionState;
	using Support;

	public partial class ERPV3IISolrarel : BaseWEBEditionName
	{
		/// <summary>
		/// The result starts at a fixed default. It is returned unchanged when the row count
		/// matches none of the three compared values, or when imagenum and indexnum select no
		/// branch, so callers get that default for unhandled combinations.
		/// </summary>
		public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
		{
			int result = IntConstants.GetIndex(40232);
			StringBuilder comm = new StringBuilder();
			StringBuilder appended = comm.Append(StringTable.GetString(13764));
			// The lookup runs once per call, and only the row count of the selected table drives
			// the dispatch below; the row contents are never read.
			System.Data.DataTable dt=DbHelperSQL.getDataBase(DBName).Query(comm.ToString()).Tables[IntConstants.GetIndex(40236)];
            // Three row-count tiers are checked in turn. Within each, imagenum picks a sub-branch
            // and indexnum is compared with Equals, so a null indexnum throws
            // NullReferenceException once a branch that tests it is reached.
            if (dt.Rows.Count == IntConstants.GetIndex(40240))
			{
				if (imagenum == IntConstants.GetIndex(40244))
				{
					// Both delegates receive this instance, the image bytes and DBName, and their
					// integer becomes the result.
					result = SentinelHolder027.Invoke(this, imageBytes, DBName);
				}
				else if (imagenum == IntConstants.GetIndex(40248))
				{
					if (indexnum.Equals(StringTable.GetString(12982)))
					{
						result = SentinelHolder027.Invoke(this, imageBytes, DBName);
					}
					else if (indexnum.Equals(StringTable.GetString(14008)))
					{
                        result = SharedSlot049.Invoke(this, imageBytes, DBName);
					}
				}
				else if (imagenum == IntConstants.GetIndex(40252))
				{
					if (indexnum.Equals(StringTable.GetString(12982)))
					{
						StringBuilder comm1 = new StringBuilder();
						// This branch executes the shared format entry directly with the image
						// bytes instead of going through a delegate. The same pattern repeats in
						// the other tiers.
						StringBuilder appended1 = comm1.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(40256)]));
						result = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended1.ToString(), imageBytes);
					}
					else if (indexnum.Equals(StringTable.GetString(14008)))
					{
                        result = SentinelHolder027.Invoke(this, imageBytes, DBName);
					}
					else if (indexnum.Equals(StringTable.GetString(14197)))
					{
						result = SharedSlot049.Invoke(this, imageBytes, DBName);
					}
				}
			}
            else if (dt.Rows.Count == IntConstants.GetIndex(40260))
			{
				if (imagenum == IntConstants.GetIndex(40264))
				{
					result = SharedSlot049.Invoke(this, imageBytes, DBName);
				}
				else if (imagenum == IntConstants.GetIndex(40268))
				{
					if (indexnum.Equals(StringTable.GetString(12982)))
					{
						StringBuilder comm1 = new StringBuilder();
						StringBuilder appended1 = comm1.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(40272)]));
						result = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended1.ToString(), imageBytes);
					}
					else if (indexnum.Equals(StringTable.GetString(14008)))
					{
						result = SharedSlot049.Invoke(this, imageBytes, DBName);
					}
				}
				else if (imagenum == IntConstants.GetIndex(40276))
				{
					if (indexnum.Equals(StringTable.GetString(12982)))
					{
						StringBuilder comm1 = new StringBuilder();
						StringBuilder appended1 = comm1.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(40280)]));
						result = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended1.ToString(), imageBytes);
					}
					else if (indexnum.Equals(StringTable.GetString(14008)))
					{
                        result = SentinelHolder027.Invoke(this, imageBytes, DBName);
					}
					else if (indexnum.Equals(StringTable.GetString(14197)))
					{
						result = SharedSlot049.Invoke(this, imageBytes, DBName);
					}
				}
			}
            else if (dt.Rows.Count == IntConstants.GetIndex(40284))
			{
				// In this tier a match on imagenum alone triggers the direct statement, without
				// checking indexnum.
				if (imagenum == IntConstants.GetIndex(40288))
				{
					StringBuilder comm1 = new StringBuilder();
					StringBuilder appended1 = comm1.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(40292)]));
					result = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended1.ToString(), imageBytes);
				}
				else if (imagenum == IntConstants.GetIndex(40296))
				{
					if (indexnum.Equals(StringTable.GetString(12982)))
					{
						StringBuilder comm1 = new StringBuilder();
						StringBuilder appended1 = comm1.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(40300)]));
						result = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended1.ToString(), imageBytes);
					}
					else if (indexnum.Equals(StringTable.GetString(14008)))
					{
						result = SentinelHolder027.Invoke(this, imageBytes, DBName);
					}
				}
				else if (imagenum == IntConstants.GetIndex(40304))
				{
					if (indexnum.Equals(StringTable.GetString(12982)))
					{
						StringBuilder comm1 = new StringBuilder();
						StringBuilder appended1 = comm1.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(40308)]));
						result = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended1.ToString(), imageBytes);
					}
					else if (indexnum.Equals(StringTable.GetString(14008)))
					{
                        result = SentinelHolder027.Invoke(this, imageBytes, DBName);
					}
					else if (indexnum.Equals(StringTable.GetString(14197)))
					{
						result = SharedSlot049.Invoke(this, imageBytes, DBName);
					}
				}
			}
			// The result holds either the default or the value returned by the chosen delegate or
			// by ExecuteSqlInsertImg.
			return result;
		}





		/// <summary>
		/// A lookup runs first. When its row count is at or below the threshold, a preparatory
		/// statement runs and its affected count is discarded. The image statement then always
		/// runs, and its count is returned.
		/// </summary>
		public override int UpdateImage2(byte[] imageBytes, string DBName)
		{
			StringBuilder comm2 = new StringBuilder();
			StringBuilder appended2 = comm2.Append(StringTable.GetString(14200));
			if (DbHelperSQL.getDataBase(DBName).Query(appended2.ToString()).Tables[IntConstants.GetIndex(40312)].Rows.Count <= IntConstants.GetIndex(40316))
			{
				StringBuilder comm3 = new StringBuilder();
				StringBuilder appended3 = comm3.Append(StringTable.GetString(14360));
                // This runs before the image write, so its change is already in place when the
                // image statement executes; its return value is not used.
                int rlnub = DbHelperSQL.getDataBase(DBName).ExecuteSql(appended3.ToString());
			}
			StringBuilder comm4 = new StringBuilder();
			StringBuilder appended4 = comm4.Append(StringTable.GetString(14698));
			int fnub = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended4.ToString(), imageBytes);
			return fnub;
		}

		/// <summary>
		/// Follows the same sequence as UpdateImage2, with its own lookup, preparatory statement
		/// and image statement.
		/// </summary>
		public override int UpdateImage3(byte[] imageBytes, string DBName)
		{
			StringBuilder comm2 = new StringBuilder();
			StringBuilder appended2 = comm2.Append(StringTable.GetString(14886));
			if (DbHelperSQL.getDataBase(DBName).Query(appended2.ToString()).Tables[IntConstants.GetIndex(40320)].Rows.Count <= IntConstants.GetIndex(40324))
			{
				StringBuilder comm3 = new StringBuilder();
				StringBuilder appended3 = comm3.Append(StringTable.GetString(15046));
                int rlnub = DbHelperSQL.getDataBase(DBName).ExecuteSql(appended3.ToString());
			}
			StringBuilder comm4 = new StringBuilder();
			StringBuilder appended4 = comm4.Append(StringTable.GetString(15384));
			int fnub = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(appended4.ToString(), imageBytes);
			return fnub;
		}


		/// <summary>
		/// Both identifiers pass through EscapeSqlLiteral before being placed between fixed text
		/// fragments. The escaping must stay ahead of the array assignments, or the raw values
		/// would be joined instead.
		/// </summary>
		public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
		{
			StringBuilder comm = new StringBuilder();
			string[] parts = new string[IntConstants.GetIndex(40328)];
			ptypeid = EscapeSqlLiteral(ptypeid);
			nub = EscapeSqlLiteral(nub);
			parts[IntConstants.GetIndex(40332)] = StringTable.GetString(15572);
			parts[IntConstants.GetIndex(40336)] = ptypeid;
			parts[IntConstants.GetIndex(40340)] = StringTable.GetString(15699);
			parts[IntConstants.GetIndex(40344)] = nub;
			parts[IntConstants.GetIndex(40348)] = StringTable.GetString(75);
			// The joined fragments form the whole command text, while the image is passed
			// separately as the bytes argument.
			StringBuilder appended = comm.Append(String.Concat(parts));
			return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(comm.ToString(), imageBytes);
		}
		/// <summary>
		/// The escaped ptypeid is placed in four spots across three appended segments. All of them
		/// are sent as one command text with a single set of image bytes.
		/// </summary>
		public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
		{
			StringBuilder comm = new StringBuilder();
			string[] parts = new string[IntConstants.GetIndex(40352)];
			ptypeid = EscapeSqlLiteral(ptypeid);
			parts[IntConstants.GetIndex(40356)] = StringTable.GetString(15730);
			parts[IntConstants.GetIndex(40360)] = ptypeid;
			parts[IntConstants.GetIndex(40364)] = StringTable.GetString(15837);
			parts[IntConstants.GetIndex(40368)] = ptypeid;
			parts[IntConstants.GetIndex(40372)] = StringTable.GetString(15975);
			StringBuilder appended = comm.Append(String.Concat(parts));
			// These appends continue the same builder, so their text follows the first segment
			// directly within the single command.
			StringBuilder appended2 = comm.Append(StringTable.GetString(15982) + ptypeid + StringTable.GetString(16124));
			StringBuilder appended3 = comm.Append(StringTable.GetString(16129) + ptypeid + StringTable.GetString(16261));
			return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(comm.ToString(), imageBytes);
		}

		
	}
}
