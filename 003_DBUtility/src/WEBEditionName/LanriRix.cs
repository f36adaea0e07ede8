/*
 * Writes image byte arrays into a database chosen by name, as the LanriRix overrides of
 * BaseWEBEditionName's image-update methods. Each method gets a helper for the named database from
 * DbHelperSQL.getDataBase and builds statement text from StringTable entries. The image writes
 * send that text and the bytes to ExecuteSqlInsertImg and return its integer result. UpdateSeal
 * first runs a query and picks a branch from the row count, imagenum and indexnum; UpdateImage2
 * and UpdateImage3 may run a preparatory statement before writing. The two commodity methods put
 * caller-supplied ids into the text after passing them through EscapeSqlText.
 */
using System;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Picks one write out of three row-count cases, each split by imagenum and then by
        /// indexnum. A branch either hands the bytes to SentinelHolder027.Invoke or
        /// SharedSlot049.Invoke, or runs a formatted statement through ExecuteSqlInsertImg, and
        /// that branch's integer becomes the return value.
        /// </summary>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            // This starting value is returned unchanged whenever the row count, imagenum or
            // indexnum matches none of the branches below.
            int m = IntConstants.GetIndex(83044);
            StringBuilder sbsel = new StringBuilder();
            sbsel.Append(StringTable.GetString(13764));
            // Only the row count of this table is used; none of its column values are read.
            System.Data.DataTable dtsel = DbHelperSQL.getDataBase(DBName).Query(sbsel.ToString()).Tables[IntConstants.GetIndex(83048)];
            // Any row count other than the three tested here skips every write and returns the
            // starting value of m.
            if (dtsel.Rows.Count == IntConstants.GetIndex(83052))
            {
                if (imagenum == IntConstants.GetIndex(83056))
                {
                    // The result of the delegated Invoke call, which gets this instance, the bytes
                    // and DBName, becomes the method's return value.
                    m = SentinelHolder027.Invoke(this, imageBytes, DBName);
                }
                else if (imagenum == IntConstants.GetIndex(83060))
                {
                    // string.Equals here is an ordinal, case-sensitive comparison, and a null
                    // indexnum throws NullReferenceException once a branch reaches this call.
                    if (indexnum.Equals(StringTable.GetString(12982)))
                    {
                        m = SentinelHolder027.Invoke(this, imageBytes, DBName);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14008)))
                    {
                        m = SharedSlot049.Invoke(this, imageBytes, DBName);
                    }
                }
                else if (imagenum == IntConstants.GetIndex(83064))
                {
                    if (indexnum.Equals(StringTable.GetString(12982)))
                    {
                        StringBuilder sqlUpdate = new StringBuilder();
                        // The argument array is newly allocated and never filled, so its elements
                        // are null. Its length, taken from IntConstants, must cover every
                        // placeholder in table entry 14011, or string.Format throws
                        // FormatException.
                        sqlUpdate.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(83068)]));
                        // The bytes go to ExecuteSqlInsertImg separately from the statement text
                        // rather than being written into it.
                        m = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdate.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14008)))
                    {
                        m = SentinelHolder027.Invoke(this, imageBytes, DBName);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14197)))
                    {
                        m = SharedSlot049.Invoke(this, imageBytes, DBName);
                    }
                }
            }
            else if (dtsel.Rows.Count == IntConstants.GetIndex(83072))
            {
                if (imagenum == IntConstants.GetIndex(83076))
                {
                    m = SharedSlot049.Invoke(this, imageBytes, DBName);
                }
                else if (imagenum == IntConstants.GetIndex(83080))
                {
                    if (indexnum.Equals(StringTable.GetString(12982)))
                    {
                        StringBuilder sqlUpdate = new StringBuilder();
                        sqlUpdate.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(83084)]));
                        m = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdate.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14008)))
                    {
                        m = SharedSlot049.Invoke(this, imageBytes, DBName);
                    }
                }
                else if (imagenum == IntConstants.GetIndex(83088))
                {
                    if (indexnum.Equals(StringTable.GetString(12982)))
                    {
                        StringBuilder sqlUpdate = new StringBuilder();
                        sqlUpdate.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(83092)]));
                        m = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdate.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14008)))
                    {
                        m = SentinelHolder027.Invoke(this, imageBytes, DBName);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14197)))
                    {
                        m = SharedSlot049.Invoke(this, imageBytes, DBName);
                    }
                }
            }
            else if (dtsel.Rows.Count == IntConstants.GetIndex(83096))
            {
                // In this third case, a matching imagenum alone triggers the formatted write, so
                // indexnum is not read and may be null.
                if (imagenum == IntConstants.GetIndex(83100))
                {
                    StringBuilder sqlUpdate = new StringBuilder();
                    sqlUpdate.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(83104)]));
                    m = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdate.ToString(), imageBytes);
                }
                else if (imagenum == IntConstants.GetIndex(83108))
                {
                    if (indexnum.Equals(StringTable.GetString(12982)))
                    {
                        StringBuilder sqlUpdate = new StringBuilder();
                        sqlUpdate.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(83112)]));
                        m = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdate.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14008)))
                    {
                        m = SentinelHolder027.Invoke(this, imageBytes, DBName);
                    }
                }
                else if (imagenum == IntConstants.GetIndex(83116))
                {
                    if (indexnum.Equals(StringTable.GetString(12982)))
                    {
                        StringBuilder sqlUpdate = new StringBuilder();
                        sqlUpdate.Append(string.Format(StringTable.GetString(14011), new object[IntConstants.GetIndex(83120)]));
                        m = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdate.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14008)))
                    {
                        m = SentinelHolder027.Invoke(this, imageBytes, DBName);
                    }
                    else if (indexnum.Equals(StringTable.GetString(14197)))
                    {
                        m = SharedSlot049.Invoke(this, imageBytes, DBName);
                    }
                }
            }

            // Returns whichever result the chosen branch produced, or the starting value when no
            // branch ran.
            return m;
        }

        /// <summary>
        /// Reads a row count first, runs a preparatory statement when the count is at or below a
        /// threshold, and then writes the image.
        /// </summary>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(StringTable.GetString(14200));
            System.Data.DataTable dtCount = DbHelperSQL.getDataBase(DBName).Query(sqlSelect.ToString()).Tables[IntConstants.GetIndex(83124)];
            // The preparatory statement must run before the image write below, because that write
            // follows it unconditionally in every case.
            if (dtCount.Rows.Count <= IntConstants.GetIndex(83128))
            {
                StringBuilder sqlUpdate = new StringBuilder();
                sqlUpdate.Append(StringTable.GetString(14360));
                // The result of this statement is not used, so the caller cannot see whether it
                // changed any rows.
                int m = DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlUpdate.ToString());
            }
            StringBuilder sqlUpdatezh = new StringBuilder();
            sqlUpdatezh.Append(StringTable.GetString(14698));
            // The return value reflects only this image write.
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdatezh.ToString(), imageBytes);
        }

        /// <summary>
        /// Follows the same count, prepare, then write sequence as UpdateImage2, using different
        /// StringTable entries.
        /// </summary>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(StringTable.GetString(14886));
            System.Data.DataTable dtCount = DbHelperSQL.getDataBase(DBName).Query(sqlSelect.ToString()).Tables[IntConstants.GetIndex(83132)];
            if (dtCount.Rows.Count <= IntConstants.GetIndex(83136))
            {
                StringBuilder sqlUpdate = new StringBuilder();
                sqlUpdate.Append(StringTable.GetString(15046));
                int m = DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlUpdate.ToString());
            }
            StringBuilder sqlUpdatezh = new StringBuilder();
            sqlUpdatezh.Append(StringTable.GetString(15384));
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sqlUpdatezh.ToString(), imageBytes);
        }

        /// <summary>
        /// Builds one statement containing the escaped ptypeid and nub, then sends it with the
        /// bytes to ExecuteSqlInsertImg.
        /// </summary>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder sbsel2 = new StringBuilder();
            // Slots are filled at positions taken from IntConstants, so string.Concat joins them
            // in index order, not in the order of assignment.
            string[] parts = new string[IntConstants.GetIndex(83140)];
            parts[IntConstants.GetIndex(83144)] = StringTable.GetString(15572);
            // Each single quote in the id is doubled before insertion; a null id stays null.
            parts[IntConstants.GetIndex(83148)] = EscapeSqlText(ptypeid);
            parts[IntConstants.GetIndex(83152)] = StringTable.GetString(15699);
            parts[IntConstants.GetIndex(83156)] = EscapeSqlText(nub);
            parts[IntConstants.GetIndex(83160)] = StringTable.GetString(75);
            sbsel2.Append(string.Concat(parts));
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sbsel2.ToString(), imageBytes);
        }

        /// <summary>
        /// Builds a batch that repeats the escaped ptypeid in several places, then sends it
        /// together with the bytes in a single call.
        /// </summary>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            // The id is escaped once here and reused in every fragment below.
            string safeTypeId = EscapeSqlText(ptypeid);
            StringBuilder sbins = new StringBuilder();
            string[] parts = new string[IntConstants.GetIndex(83164)];
            parts[IntConstants.GetIndex(83168)] = StringTable.GetString(15730);
            parts[IntConstants.GetIndex(83172)] = safeTypeId;
            parts[IntConstants.GetIndex(83176)] = StringTable.GetString(15837);
            parts[IntConstants.GetIndex(83180)] = safeTypeId;
            parts[IntConstants.GetIndex(83184)] = StringTable.GetString(15975);
            sbins.Append(string.Concat(parts));
            // These fragments are appended directly after the parts text with no separator added
            // here, so all of them run in the same ExecuteSqlInsertImg call.
            sbins.Append(string.Concat(StringTable.GetString(15982), safeTypeId, StringTable.GetString(16124)));
            sbins.Append(string.Concat(StringTable.GetString(16129), safeTypeId, StringTable.GetString(16261)));
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sbins.ToString(), imageBytes);
        }

        /// <summary>
        /// Doubles every single quote, so the input it's becomes it''s, and returns null for null
        /// input. Other characters are left unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
