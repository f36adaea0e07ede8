using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override System.Data.DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            string aAb;
            string aMinDate;
            System.Text.StringBuilder vWhereSql;
            System.Text.StringBuilder vDatesql1;
            System.Text.StringBuilder vDatesql2;
            DateTime aAa;
            string aDate;

            if (!DataAccessHelpers.TextChecks.IsEmpty(aStrDate))
            {
                aAb = aStrDate;
            }
            else
            {
                aAa = DataAccessHelpers.SystemClock.Now();
                aAb = DataAccessHelpers.DateText.ToDateString(ref aAa);
            }
            aAa = DataAccessHelpers.DateParser.Parse(aAb);
            aMinDate = DataAccessHelpers.DateFormatter.Format(ref aAa, DataAccessHelpers.ResourceStrings.GetString(181070));
            aDate = "";
            vWhereSql = DataAccessHelpers.StringBuilderFactory.Create();
            if (DataAccessHelpers.TextChecks.IsEmpty(aLoginID))
            {
                DataAccessHelpers.StringBuilderAppender.Append(vWhereSql, DataAccessHelpers.ResourceStrings.GetString(292455));
            }
            else
            {
                DataAccessHelpers.FormatAppender.AppendFormat(vWhereSql, DataAccessHelpers.ResourceStrings.GetString(292480), EscapeSqlLiteral(aLoginID));
            }
            vDatesql1 = DataAccessHelpers.StringBuilderFactory.Create();
            vDatesql2 = DataAccessHelpers.StringBuilderFactory.Create();
            if (DataAccessHelpers.StringEquality.AreEqual(aType, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                if (!DataAccessHelpers.TextChecks.IsEmpty(aStrDate))
                {
                    DataAccessHelpers.StringBuilderAppender.Append(vWhereSql, DataAccessHelpers.ResourceStrings.GetString(292551));
                    string vDateText = DataAccessHelpers.TextConverter.ToText(aStrDate);
                    char[] vSeparators = DataAccessHelpers.CharArrayFactory.Create(DataAccessHelpers.IntConstants.GetIndex(110936));
                    vSeparators[DataAccessHelpers.IntConstants.GetIndex(110940)] = (char)DataAccessHelpers.IntConstants.GetIndex(110944);
                    string[] vDates = DataAccessHelpers.StringSplitter.Split(vDateText, vSeparators);
                    int vYear = DataAccessHelpers.IntParser.Parse(vDates[DataAccessHelpers.IntConstants.GetIndex(110948)]);
                    int vMonth = DataAccessHelpers.IntParser.Parse(vDates[DataAccessHelpers.IntConstants.GetIndex(110952)]);
                    DataAccessHelpers.PairFormatAppender.AppendFormat(vDatesql1, DataAccessHelpers.ResourceStrings.GetString(292646), (object)vYear, (object)vMonth);
                    DataAccessHelpers.PairFormatAppender.AppendFormat(vDatesql2, DataAccessHelpers.ResourceStrings.GetString(292944), (object)vYear, (object)vMonth);
                }

                aDate = DataAccessHelpers.ResourceStrings.GetString(195092);
                System.Data.DataTable aDt = this.GETdAY(DataAccessHelpers.ResourceStrings.GetString(14008), aMinDate, DBName);
                if (DataAccessHelpers.IntComparer.CountOf(DataAccessHelpers.RowSource.GetRows(aDt)) > DataAccessHelpers.IntConstants.GetIndex(110956))
                {
                    for (int i = DataAccessHelpers.IntConstants.GetIndex(110960); i < DataAccessHelpers.IntComparer.CountOf(DataAccessHelpers.RowSource.GetRows(aDt)); i += DataAccessHelpers.IntConstants.GetIndex(110964))
                    {
                        aDate = DataAccessHelpers.SqlClauseBuilder.Append(aDate, DataAccessHelpers.ResourceStrings.GetString(293238),
                            DataAccessHelpers.TextConverter.ToText(DataAccessHelpers.RowFieldReader.GetField(DataAccessHelpers.RowIndexer.GetRow(DataAccessHelpers.RowSource.GetRows(aDt), i),
                            DataAccessHelpers.ResourceStrings.GetString(293277))), DataAccessHelpers.ResourceStrings.GetString(151464));
                    }
                }
            }
            else if (DataAccessHelpers.StringEquality.AreEqual(aType, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                if (!DataAccessHelpers.TextChecks.IsEmpty(aStrDate))
                {
                    if (!DataAccessHelpers.TextChecks.IsEmpty(aEndDate))
                    {
                        DataAccessHelpers.PairFormatAppender.AppendFormat(vDatesql1, DataAccessHelpers.ResourceStrings.GetString(293298), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                        DataAccessHelpers.PairFormatAppender.AppendFormat(vDatesql2, DataAccessHelpers.ResourceStrings.GetString(293298), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                    }
                    else if (!DataAccessHelpers.TextChecks.IsEmpty(aStrDate))
                    {
                        DataAccessHelpers.FormatAppender.AppendFormat(vDatesql1, DataAccessHelpers.ResourceStrings.GetString(293454), EscapeSqlLiteral(aStrDate));
                        DataAccessHelpers.FormatAppender.AppendFormat(vDatesql2, DataAccessHelpers.ResourceStrings.GetString(293454), EscapeSqlLiteral(aStrDate));
                    }
                }
            }
            string vSql = DataAccessHelpers.ResourceStrings.GetString(482428);
            object[] vArgs = DataAccessHelpers.ObjectArrayFactory.Create(DataAccessHelpers.IntConstants.GetIndex(110968));
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110972)] = vDatesql1;
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110976)] = vDatesql2;
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110980)] = vWhereSql;
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110984)] = aDate;
            vSql = DataAccessHelpers.SqlFormatter.FormatSql(vSql, vArgs);
            return DataAccessHelpers.DataTableQuery.Fill(DataAccessHelpers.CommandFactory.CreateCommand(DataAccessHelpers.ConnectionBinder.Build(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), vSql)), DataAccessHelpers.IntConstants.GetIndex(110988));
        }
        public System.Data.DataTable GETdAY(string TYPE, string month, string DBName)
        {
            DbHelperSQL db = DataAccessHelpers.DatabaseNameResolver.Resolve(DBName);
            string[] vOutsql = DataAccessHelpers.StringArrayFactory.Create(DataAccessHelpers.IntConstants.GetIndex(110992));
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(110996)] = DataAccessHelpers.ResourceStrings.GetString(309770);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111000)] = EscapeSqlLiteral(TYPE);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111004)] = DataAccessHelpers.ResourceStrings.GetString(309875);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111008)] = EscapeSqlLiteral(month);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111012)] = DataAccessHelpers.ResourceStrings.GetString(4546);
            return DataAccessHelpers.DataTableQuery.Fill(DataAccessHelpers.CommandFactory.CreateCommand(DataAccessHelpers.ConnectionBinder.Build(db, DataAccessHelpers.StringJoiner.Join(vOutsql))), DataAccessHelpers.IntConstants.GetIndex(111016));
        }

        public override bool IsOrStopBranch(string EditionName)
        {
            bool IsOrStopBranch = DataAccessHelpers.IntConstants.GetIndex(111020) != 0;
            if (DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(489412))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(2703))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(2740))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1621))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1696))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1721))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1746))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1771))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1796))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1821))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1865))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1596))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1846))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1671))
                || DataAccessHelpers.StringEquality.AreEqual(EditionName, DataAccessHelpers.ResourceStrings.GetString(1646)))
            {
                IsOrStopBranch = DataAccessHelpers.IntConstants.GetIndex(111108) != 0;
            }
            return IsOrStopBranch;
        }
        
        public override string IsDealerUserPower(string DBName)
        {
            string strSql = DataAccessHelpers.ResourceStrings.GetString(309944);
            return DataAccessHelpers.FirstCellReader.GetFirstCellText(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), strSql, DataAccessHelpers.IntConstants.GetIndex(111112));
        }

        public override DataTable GetDealerEditionTableList(string DBName)
        {

            System.Text.StringBuilder strSql = DataAccessHelpers.StringBuilderFactory.Create();
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(1132785));
            return DataAccessHelpers.DataTableQuery.Fill(DataAccessHelpers.CommandFactory.CreateCommand(DataAccessHelpers.ConnectionBinder.Build(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), DataAccessHelpers.TextConverter.ToText(strSql))), DataAccessHelpers.IntConstants.GetIndex(111116));
        }

        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            System.Text.StringBuilder evalSql = DataAccessHelpers.StringBuilderFactory.Create();
            if (DataAccessHelpers.StringEquality.AreEqual(loginset, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(310918), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            else if (DataAccessHelpers.StringEquality.AreEqual(loginset, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311039), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            return DataAccessHelpers.NonQueryExecutor.ExecuteScalar(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), DataAccessHelpers.TextConverter.ToText(evalSql));
        }

        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            System.Text.StringBuilder evalSql = DataAccessHelpers.StringBuilderFactory.Create();
            if (DataAccessHelpers.StringEquality.AreEqual(isstop, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311160), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            else if (DataAccessHelpers.StringEquality.AreEqual(isstop, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311277), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            return DataAccessHelpers.NonQueryExecutor.ExecuteScalar(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), DataAccessHelpers.TextConverter.ToText(evalSql));
        }

        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            System.Text.StringBuilder evalSql = DataAccessHelpers.StringBuilderFactory.Create();
            string[] vDelSql = DataAccessHelpers.StringArrayFactory.Create(DataAccessHelpers.IntConstants.GetIndex(111120));
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111124)] = DataAccessHelpers.ResourceStrings.GetString(311394);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111128)] = EscapeSqlLiteral(loginid);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111132)] = DataAccessHelpers.ResourceStrings.GetString(69058);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111136)] = EscapeSqlLiteral(num);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111140)] = DataAccessHelpers.ResourceStrings.GetString(75);
            DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.StringJoiner.Join(vDelSql));
            DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311491), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            return DataAccessHelpers.NonQueryExecutor.ExecuteScalar(DataAccessHelpers.DatabaseNameResolver.Resolve(DBName), DataAccessHelpers.TextConverter.ToText(evalSql));
        }
    }
}
