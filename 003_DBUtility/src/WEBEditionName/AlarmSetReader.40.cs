using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(225849), EscapeSqlValue(btypeid), DataAccessHelpers.ResourceStrings.GetString(64635));
            DataTable btypeTable = DataAccessHelpers.DataTableQuery.Wrap(DataAccessHelpers.Lilac.CreateCommand(DataAccessHelpers.ConnectionFactory.Build(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), sql)), DataAccessHelpers.IntConstants.GetIndex(109204));
            string creditValue = string.Empty;
            if (DataAccessHelpers.IntComparer.CountOf(DataAccessHelpers.Holder1342.GetRows(btypeTable)) > DataAccessHelpers.IntConstants.GetIndex(109208))
            {
                creditValue = DataAccessHelpers.SingletonHolder116.ToText(DataAccessHelpers.RowFieldAccessor.IsNotNull(DataAccessHelpers.SharedSlot141.GetColumnValue(DataAccessHelpers.Holder1342.GetRows(btypeTable), DataAccessHelpers.IntConstants.GetIndex(109212)), DataAccessHelpers.ResourceStrings.GetString(225968)));
            }
            else
            {
                creditValue = DataAccessHelpers.SharedSlot100.Evaluate(this);
                string[] updateParts = DataAccessHelpers.StringArrayFactory.CreateArray(DataAccessHelpers.IntConstants.GetIndex(109216));
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109220)] = DataAccessHelpers.ResourceStrings.GetString(225993);
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109224)] = creditValue;
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109228)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109232)] = EscapeSqlValue(btypeid);
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109236)] = DataAccessHelpers.ResourceStrings.GetString(226171);
                sql = DataAccessHelpers.StringJoiner.Join(updateParts);
                DataAccessHelpers.NonQueryExecutor.ExecuteScalar(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), sql);
            }
            string btypeFilter = "";
            if (!DataAccessHelpers.TextChecks.IsEmpty(btypeid))
            {
                btypeFilter = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(226194), EscapeSqlValue(btypeid), DataAccessHelpers.ResourceStrings.GetString(4546));
            }
            string ptypeFilter = string.Empty;
            string querySql = string.Empty;
            if (DataAccessHelpers.TextChecks.IsEmpty(ptypeid))
            {
                querySql = DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(476198), btypeFilter);
                return DataAccessHelpers.DataTableQuery.Wrap(DataAccessHelpers.Lilac.CreateCommand(DataAccessHelpers.ConnectionFactory.Build(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), querySql)), DataAccessHelpers.IntConstants.GetIndex(109240));
            }
            string ptypeList = ptypeid;
            char[] separators = DataAccessHelpers.CharArrayFactory.CreateArray(DataAccessHelpers.IntConstants.GetIndex(109244));
            separators[DataAccessHelpers.IntConstants.GetIndex(109248)] = (char)DataAccessHelpers.IntConstants.GetIndex(109252);
            string[] ptypeItems = DataAccessHelpers.StringSplitter.Split(ptypeList, separators);
            string missingSql;
            DataTable missingTable;
            int index = DataAccessHelpers.IntConstants.GetIndex(109256);
            while (index < DataAccessHelpers.StringArrayLength.GetLength(ptypeItems))
            {
                string ptypeNo = DataAccessHelpers.Holder0293.Substring(ptypeItems[index], DataAccessHelpers.IntConstants.GetIndex(109260), DataAccessHelpers.SentinelHolder038.IndexOf(ptypeItems[index], (char)DataAccessHelpers.IntConstants.GetIndex(109264)));
                if (DataAccessHelpers.StringEquality.AreEqual(ptypeNo, DataAccessHelpers.ResourceStrings.GetString(28256)))
                {
                    ptypeFilter = DataAccessHelpers.StringConcatenator3.Concat(ptypeFilter, DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227301), DataAccessHelpers.IntConstants.GetIndex(109268)));
                }
                else if (index == 0)
                {
                    ptypeFilter = DataAccessHelpers.StringConcatenator3.Concat(ptypeFilter, DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227336), EscapeSqlValue(ptypeNo)));
                }
                else
                {
                    ptypeFilter = DataAccessHelpers.StringConcatenator3.Concat(ptypeFilter, DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227421), EscapeSqlValue(ptypeNo)));
                }
                index += DataAccessHelpers.IntConstants.GetIndex(109272);
            }
            missingSql = DataAccessHelpers.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(477214), ptypeFilter, EscapeSqlValue(btypeid));
            missingTable = DataAccessHelpers.DataTableQuery.Wrap(DataAccessHelpers.Lilac.CreateCommand(DataAccessHelpers.ConnectionFactory.Build(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), missingSql)), DataAccessHelpers.IntConstants.GetIndex(109276));
            if (DataAccessHelpers.IntComparer.CountOf(DataAccessHelpers.Holder1342.GetRows(missingTable)) > DataAccessHelpers.IntConstants.GetIndex(109280))
            {
                string insertSql = string.Empty;
                int row = DataAccessHelpers.IntConstants.GetIndex(109284);
                while (row < DataAccessHelpers.IntComparer.CountOf(DataAccessHelpers.Holder1342.GetRows(missingTable)))
                {
                    string[] insertParts = DataAccessHelpers.StringArrayFactory.CreateArray(DataAccessHelpers.IntConstants.GetIndex(109288));
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109292)] = insertSql;
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109296)] = DataAccessHelpers.ResourceStrings.GetString(228504);
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109300)] = creditValue;
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109304)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109308)] = DataAccessHelpers.SingletonHolder116.ToText(DataAccessHelpers.RowFieldAccessor.IsNotNull(DataAccessHelpers.SharedSlot141.GetColumnValue(DataAccessHelpers.Holder1342.GetRows(missingTable), row), DataAccessHelpers.ResourceStrings.GetString(228740)));
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109312)] = DataAccessHelpers.ResourceStrings.GetString(228753);
                    insertSql = DataAccessHelpers.StringJoiner.Join(insertParts);
                    row += DataAccessHelpers.IntConstants.GetIndex(109316);
                }
                DataAccessHelpers.NonQueryExecutor.ExecuteScalar(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), insertSql);
            }
            querySql = DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(476198), btypeFilter);
            return DataAccessHelpers.DataTableQuery.Wrap(DataAccessHelpers.Lilac.CreateCommand(DataAccessHelpers.ConnectionFactory.Build(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), querySql)), DataAccessHelpers.IntConstants.GetIndex(109320));
        }

        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            StringBuilder sb = DataAccessHelpers.StringBuilderFactory.Create();
            var dtp = "";
            if (!DataAccessHelpers.TextChecks.IsEmpty(StartTime))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217440), EscapeSqlValue(StartTime), DataAccessHelpers.ResourceStrings.GetString(3626));
            if (!DataAccessHelpers.TextChecks.IsEmpty(EndTime))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217483), EscapeSqlValue(EndTime), DataAccessHelpers.ResourceStrings.GetString(3626));
            if (!DataAccessHelpers.TextChecks.IsEmpty(cusid))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217528), EscapeSqlValue(cusid), DataAccessHelpers.ResourceStrings.GetString(3626));
            if (!DataAccessHelpers.TextChecks.IsEmpty(empid))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217565), EscapeSqlValue(empid), DataAccessHelpers.ResourceStrings.GetString(3626));

            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(228800));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(228833));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218464));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218596));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218796));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218946));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219098));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219464));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219620));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219828));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220042));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220390));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220590));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220788));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220986));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221190));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221372));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221558));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221768));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221972));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(475741), dtp));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222267));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222405));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222607));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222817));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(223011));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(229763));
            return DataAccessHelpers.DataTableQuery.Wrap(DataAccessHelpers.Lilac.CreateCommand(DataAccessHelpers.ConnectionFactory.Build(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), DataAccessHelpers.SingletonHolder116.ToText(sb))), DataAccessHelpers.IntConstants.GetIndex(109324));
        }

        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            var sql = "";
            if (DataAccessHelpers.StringEquality.AreEqual(type, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                string[] parts = DataAccessHelpers.StringArrayFactory.CreateArray(DataAccessHelpers.IntConstants.GetIndex(109328));
                parts[DataAccessHelpers.IntConstants.GetIndex(109332)] = DataAccessHelpers.ResourceStrings.GetString(229937);
                parts[DataAccessHelpers.IntConstants.GetIndex(109336)] = EscapeSqlValue(fieldValue);
                parts[DataAccessHelpers.IntConstants.GetIndex(109340)] = DataAccessHelpers.ResourceStrings.GetString(230048);
                parts[DataAccessHelpers.IntConstants.GetIndex(109344)] = EscapeSqlValue(fieldValue2);
                parts[DataAccessHelpers.IntConstants.GetIndex(109348)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                parts[DataAccessHelpers.IntConstants.GetIndex(109352)] = EscapeSqlValue(btypeid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109356)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                parts[DataAccessHelpers.IntConstants.GetIndex(109360)] = EscapeSqlValue(billnumberid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109364)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = DataAccessHelpers.StringJoiner.Join(parts);
            }
            else if (DataAccessHelpers.StringEquality.AreEqual(type, DataAccessHelpers.ResourceStrings.GetString(14008)))
            {
                string[] parts = DataAccessHelpers.StringArrayFactory.CreateArray(DataAccessHelpers.IntConstants.GetIndex(109368));
                parts[DataAccessHelpers.IntConstants.GetIndex(109372)] = DataAccessHelpers.ResourceStrings.GetString(230149);
                parts[DataAccessHelpers.IntConstants.GetIndex(109376)] = EscapeSqlValue(fieldValue);
                parts[DataAccessHelpers.IntConstants.GetIndex(109380)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                parts[DataAccessHelpers.IntConstants.GetIndex(109384)] = EscapeSqlValue(btypeid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109388)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                parts[DataAccessHelpers.IntConstants.GetIndex(109392)] = EscapeSqlValue(billnumberid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109396)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = DataAccessHelpers.StringJoiner.Join(parts);
            }
            else if (DataAccessHelpers.StringEquality.AreEqual(type, DataAccessHelpers.ResourceStrings.GetString(14197)))
            {
                string[] parts = DataAccessHelpers.StringArrayFactory.CreateArray(DataAccessHelpers.IntConstants.GetIndex(109400));
                parts[DataAccessHelpers.IntConstants.GetIndex(109404)] = DataAccessHelpers.ResourceStrings.GetString(230254);
                parts[DataAccessHelpers.IntConstants.GetIndex(109408)] = EscapeSqlValue(fieldValue);
                parts[DataAccessHelpers.IntConstants.GetIndex(109412)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                parts[DataAccessHelpers.IntConstants.GetIndex(109416)] = EscapeSqlValue(btypeid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109420)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                parts[DataAccessHelpers.IntConstants.GetIndex(109424)] = EscapeSqlValue(billnumberid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109428)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = DataAccessHelpers.StringJoiner.Join(parts);
            }
            return DataAccessHelpers.NonQueryExecutor.ExecuteScalar(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), sql);
        }
    }
}
