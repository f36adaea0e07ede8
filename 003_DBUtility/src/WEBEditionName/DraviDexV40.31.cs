using Model;
using Support;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable dataTable = SharedSlot139.CreateTable();
            DataTable dataTable2 = SharedSlot139.CreateTable();
            string empworkupstype = "";
            string empworkdowntype = "";
            string empworkdatatype = "";
            string text = "";
            string sqlwhere = "";
            string filterEmployeeBy = "";
            if (!SingletonHolder091.IsEmpty(employeeid))
            {
                filterEmployeeBy = SentinelHolder013.Format(StringTable.GetString(168388), SqlText(employeeid), StringTable.GetString(3626));
            }
            if (!SingletonHolder091.IsEmpty(month))
            {
                sqlwhere = Nimbus.Append(sqlwhere, StringTable.GetString(168421), SqlText(month), StringTable.GetString(3626));
            }
            string monthText = SingletonHolder116.ToText(month);
            char[] monthSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(121728));
            monthSeparators[IntConstants.GetIndex(121732)] = (char)IntConstants.GetIndex(121736);
            string[] monthParts = Holder0532.Split(monthText, monthSeparators);
            int year = InstanceHolder50.ParseInt(monthParts[IntConstants.GetIndex(121740)]);
            int monthNumber = InstanceHolder50.ParseInt(monthParts[IntConstants.GetIndex(121744)]);
            int daysInMonth = Holder0642.GetDaysInMonth(DateAdder.GetCalendar(DateMath.GetFormat(ContextSource.GetCurrent())), year, monthNumber);
            if (daysInMonth == IntConstants.GetIndex(121748))
            {
                empworkupstype = StringTable.GetString(168514);
                empworkdowntype = StringTable.GetString(168605);
                empworkdatatype = StringTable.GetString(168720);
            }
            else if (daysInMonth == IntConstants.GetIndex(121752))
            {
                empworkupstype = StringTable.GetString(168739);
                empworkdowntype = StringTable.GetString(168788);
                empworkdatatype = StringTable.GetString(168847);
            }
            else if (daysInMonth == IntConstants.GetIndex(121756))
            {
                empworkupstype = StringTable.GetString(168858);
                empworkdowntype = StringTable.GetString(168996);
                empworkdatatype = StringTable.GetString(169166);
            }

            DataTable resultTable = SharedSlot139.CreateTable();
            StringBuilder stringBuilder = Jonquil.Create();
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(169193));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(169559));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(169919));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(170145));
            StringBuilderAppender.Append(stringBuilder, StringConcatenator3.Concat(StringTable.GetString(170413), empworkupstype));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(170510));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(170666));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(170814));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(170929));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(171044));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(171161));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(171272));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(171385));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(171523));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(171691));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(171863));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(172037));
            StringBuilderAppender.Append(stringBuilder, StringTable.GetString(172207));
            StringBuilderAppender.Append(stringBuilder, StringConcatenator3.Concat(StringTable.GetString(172379), empworkdowntype));
            SharedHolder036.AppendAll(stringBuilder, StringTable.GetString(172420), sqlwhere, filterEmployeeBy);
            dataTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), SingletonHolder116.ToText(stringBuilder))), IntConstants.GetIndex(121760));
            dataTable2 = PageDataLoader.Load(this, dataTable, StringTable.GetString(178480), StringTable.GetString(178501), StringTable.GetString(178510));

            StringBuilder stringBuilder2 = Jonquil.Create();
            string commandText = StringTable.GetString(178521);
            if (Holder1332.AreEqual(Holder0032.FindColumn(Holder135.Resolve(DBName), commandText, IntConstants.GetIndex(121764)), StringTable.GetString(12982)))
            {
                stringBuilder2 = Jonquil.Create();
                StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(178632));
                SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DBName), SingletonHolder116.ToText(stringBuilder2));
            }

            stringBuilder2 = Jonquil.Create();
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(178679));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(178732));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(178807));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(178868));
            for (int day = IntConstants.GetIndex(121772); day <= daysInMonth; day += IntConstants.GetIndex(121776))
            {
                StringBuilderAppender.Append(stringBuilder2, SingletonHolder45.Format(StringTable.GetString(178925), day, StringTable.GetString(178932)));
            }
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(178969));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(179028));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(179085));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(179138));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(179197));
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(179254));
            NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DBName), SingletonHolder116.ToText(stringBuilder2));

            int rowIndex = IntConstants.GetIndex(121796);
            while (rowIndex < RowCounter.CountOf(Holder1342.GetRows(dataTable2)))
            {
                var row = SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable2), rowIndex);
                double primaryCount = IntConstants.GetDouble(121800);
                double secondaryCount = IntConstants.GetDouble(121808);
                int otherCount = IntConstants.GetIndex(121816);
                int reservedCount1 = IntConstants.GetIndex(121820);
                int reservedCount2 = IntConstants.GetIndex(121824);
                double mixedCount = IntConstants.GetDouble(121828);
                for (int day = IntConstants.GetIndex(121836); day <= daysInMonth; day += IntConstants.GetIndex(122024))
                {
                    string dayColumn = "";
                    if (day < IntConstants.GetIndex(121840))
                    {
                        dayColumn = ScopedHolder092.Format(StringTable.GetString(39499), day);
                    }
                    else
                    {
                        dayColumn = SingletonHolder100.FormatNumber(ref day);
                    }
                    if (SingletonHolder058.Contains(SingletonHolder3.Lookup(this, SentinelHolder013.Format(month, StringTable.GetString(88886), dayColumn), DBName), dayColumn))
                    {
                        continue;
                    }

                    DateTime now = InstanceHolder044.Now();
                    string todayText = ScopedHolder101.Format(ref now, StringTable.GetString(179537));
                    char[] dateSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(121844));
                    dateSeparators[IntConstants.GetIndex(121848)] = (char)IntConstants.GetIndex(121852);
                    if ((year > now.Year || (year == now.Year && monthNumber >= now.Month)) && InstanceHolder50.ParseInt(Holder0532.Split(todayText, dateSeparators)[IntConstants.GetIndex(121856)]) < InstanceHolder50.ParseInt(SingletonHolder100.FormatNumber(ref day)))
                    {
                        RowValueSetter.SetValue(row, dayColumn, "");
                    }
                    else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, dayColumn))), StringTable.GetString(39499)))
                    {
                        RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                        mixedCount += IntConstants.GetDouble(121860);
                    }
                    else if (SingletonHolder058.Contains(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, dayColumn))), StringTable.GetString(5350)))
                    {
                        string cellText = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, dayColumn)));
                        char[] segmentSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(121868));
                        segmentSeparators[IntConstants.GetIndex(121872)] = (char)IntConstants.GetIndex(121876);
                        string[] segments = Holder0532.Split(cellText, segmentSeparators);
                        string firstSegment = segments[IntConstants.GetIndex(121880)];
                        char[] firstSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(121884));
                        firstSeparators[IntConstants.GetIndex(121888)] = (char)IntConstants.GetIndex(121892);
                        string firstState = Holder0532.Split(firstSegment, firstSeparators)[IntConstants.GetIndex(121896)];
                        string secondSegment = segments[IntConstants.GetIndex(121904)];
                        char[] secondSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(121908));
                        secondSeparators[IntConstants.GetIndex(121912)] = (char)IntConstants.GetIndex(121916);
                        string secondState = Holder0532.Split(secondSegment, secondSeparators)[IntConstants.GetIndex(121920)];
                        if (Holder1332.AreEqual(firstState, StringTable.GetString(39499)))
                        {
                            if (Holder1332.AreEqual(secondState, StringTable.GetString(39499)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179559));
                                primaryCount += IntConstants.GetDouble(121928);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(12982)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179562));
                                secondaryCount += IntConstants.GetDouble(121936);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(14008)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121944);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(14197)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121952);
                            }
                        }
                        else if (Holder1332.AreEqual(firstState, StringTable.GetString(12982)))
                        {
                            if (Holder1332.AreEqual(secondState, StringTable.GetString(39499)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179567));
                                otherCount += IntConstants.GetIndex(121960);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(12982)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179567));
                                otherCount += IntConstants.GetIndex(121964);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(14008)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121968);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(14197)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121976);
                            }
                        }
                        else if (Holder1332.AreEqual(firstState, StringTable.GetString(14008)))
                        {
                            if (Holder1332.AreEqual(secondState, StringTable.GetString(39499)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121984);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(12982)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121992);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(14008)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(122000);
                            }
                            else if (Holder1332.AreEqual(secondState, StringTable.GetString(14197)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                secondaryCount += IntConstants.GetDouble(122008);
                            }
                        }
                        else if (Holder1332.AreEqual(firstState, StringTable.GetString(14197)))
                        {
                            RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                            secondaryCount += IntConstants.GetDouble(122016);
                        }
                    }
                }

                if (!Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(178480)))), ""))
                {
                    if (daysInMonth == IntConstants.GetIndex(122028))
                    {
                        string[] valueParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(122032));
                        valueParts[IntConstants.GetIndex(122036)] = StringTable.GetString(6099);
                        valueParts[IntConstants.GetIndex(122040)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179572))));
                        valueParts[IntConstants.GetIndex(122044)] = StringTable.GetString(13738);
                        valueParts[IntConstants.GetIndex(122048)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179577))));
                        valueParts[IntConstants.GetIndex(122052)] = StringTable.GetString(75);
                        text = StringJoiner.Join(valueParts);
                    }
                    else if (daysInMonth == IntConstants.GetIndex(122056))
                    {
                        text = SentinelHolder013.Format(StringTable.GetString(6099), StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179572)))), StringTable.GetString(75));
                    }
                    else if (daysInMonth == IntConstants.GetIndex(122060))
                    {
                        string[] valueParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(122064));
                        valueParts[IntConstants.GetIndex(122068)] = StringTable.GetString(6099);
                        valueParts[IntConstants.GetIndex(122072)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179572))));
                        valueParts[IntConstants.GetIndex(122076)] = StringTable.GetString(13738);
                        valueParts[IntConstants.GetIndex(122080)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179577))));
                        valueParts[IntConstants.GetIndex(122084)] = StringTable.GetString(13738);
                        valueParts[IntConstants.GetIndex(122088)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179582))));
                        valueParts[IntConstants.GetIndex(122092)] = StringTable.GetString(75);
                        text = StringJoiner.Join(valueParts);
                    }

                    stringBuilder2 = Jonquil.Create();
                    if (SingletonHolder091.IsEmpty(empworkdatatype))
                    {
                        StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(179592));
                    }
                    else
                    {
                        StringBuilderAppender.Append(stringBuilder2, SentinelHolder013.Format(StringTable.GetString(180024), empworkdatatype, StringTable.GetString(180320)));
                    }

                    string[] pair1 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122096));
                    pair1[IntConstants.GetIndex(122100)] = StringTable.GetString(6099);
                    pair1[IntConstants.GetIndex(122104)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(178480))));
                    pair1[IntConstants.GetIndex(122108)] = StringTable.GetString(13738);
                    pair1[IntConstants.GetIndex(122112)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180460))));
                    pair1[IntConstants.GetIndex(122116)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair1));

                    string[] pair2 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122120));
                    pair2[IntConstants.GetIndex(122124)] = StringTable.GetString(6099);
                    pair2[IntConstants.GetIndex(122128)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179587))));
                    pair2[IntConstants.GetIndex(122132)] = StringTable.GetString(13738);
                    pair2[IntConstants.GetIndex(122136)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180485))));
                    pair2[IntConstants.GetIndex(122140)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair2));

                    StringBuilderAppender.Append(stringBuilder2, SentinelHolder013.Format(StringTable.GetString(6099), StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180490)))), StringTable.GetString(3631)));

                    string[] pair3 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122144));
                    pair3[IntConstants.GetIndex(122148)] = StringTable.GetString(6099);
                    pair3[IntConstants.GetIndex(122152)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180495))));
                    pair3[IntConstants.GetIndex(122156)] = StringTable.GetString(13738);
                    pair3[IntConstants.GetIndex(122160)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180500))));
                    pair3[IntConstants.GetIndex(122164)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair3));

                    string[] pair4 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122168));
                    pair4[IntConstants.GetIndex(122172)] = StringTable.GetString(6099);
                    pair4[IntConstants.GetIndex(122176)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180505))));
                    pair4[IntConstants.GetIndex(122180)] = StringTable.GetString(13738);
                    pair4[IntConstants.GetIndex(122184)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180510))));
                    pair4[IntConstants.GetIndex(122188)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair4));

                    string[] pair5 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122192));
                    pair5[IntConstants.GetIndex(122196)] = StringTable.GetString(6099);
                    pair5[IntConstants.GetIndex(122200)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180515))));
                    pair5[IntConstants.GetIndex(122204)] = StringTable.GetString(13738);
                    pair5[IntConstants.GetIndex(122208)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180520))));
                    pair5[IntConstants.GetIndex(122212)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair5));

                    string[] pair6 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122216));
                    pair6[IntConstants.GetIndex(122220)] = StringTable.GetString(6099);
                    pair6[IntConstants.GetIndex(122224)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180525))));
                    pair6[IntConstants.GetIndex(122228)] = StringTable.GetString(13738);
                    pair6[IntConstants.GetIndex(122232)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(601))));
                    pair6[IntConstants.GetIndex(122236)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair6));

                    string[] pair7 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122240));
                    pair7[IntConstants.GetIndex(122244)] = StringTable.GetString(6099);
                    pair7[IntConstants.GetIndex(122248)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2538))));
                    pair7[IntConstants.GetIndex(122252)] = StringTable.GetString(13738);
                    pair7[IntConstants.GetIndex(122256)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180530))));
                    pair7[IntConstants.GetIndex(122260)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair7));

                    string[] pair8 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122264));
                    pair8[IntConstants.GetIndex(122268)] = StringTable.GetString(6099);
                    pair8[IntConstants.GetIndex(122272)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180535))));
                    pair8[IntConstants.GetIndex(122276)] = StringTable.GetString(13738);
                    pair8[IntConstants.GetIndex(122280)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180540))));
                    pair8[IntConstants.GetIndex(122284)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair8));

                    string[] pair9 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122288));
                    pair9[IntConstants.GetIndex(122292)] = StringTable.GetString(6099);
                    pair9[IntConstants.GetIndex(122296)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2358))));
                    pair9[IntConstants.GetIndex(122300)] = StringTable.GetString(13738);
                    pair9[IntConstants.GetIndex(122304)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(753))));
                    pair9[IntConstants.GetIndex(122308)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair9));

                    string[] pair10 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122312));
                    pair10[IntConstants.GetIndex(122316)] = StringTable.GetString(6099);
                    pair10[IntConstants.GetIndex(122320)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180545))));
                    pair10[IntConstants.GetIndex(122324)] = StringTable.GetString(13738);
                    pair10[IntConstants.GetIndex(122328)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2378))));
                    pair10[IntConstants.GetIndex(122332)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair10));

                    StringBuilderAppender.Append(stringBuilder2, SentinelHolder013.Format(StringTable.GetString(180550), StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180557)))), StringTable.GetString(5400)));

                    string[] pair11 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122336));
                    pair11[IntConstants.GetIndex(122340)] = StringTable.GetString(6099);
                    pair11[IntConstants.GetIndex(122344)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(775))));
                    pair11[IntConstants.GetIndex(122348)] = StringTable.GetString(13738);
                    pair11[IntConstants.GetIndex(122352)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180562))));
                    pair11[IntConstants.GetIndex(122356)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair11));

                    string[] pair12 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122360));
                    pair12[IntConstants.GetIndex(122364)] = StringTable.GetString(6099);
                    pair12[IntConstants.GetIndex(122368)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180567))));
                    pair12[IntConstants.GetIndex(122372)] = StringTable.GetString(13738);
                    pair12[IntConstants.GetIndex(122376)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2533))));
                    pair12[IntConstants.GetIndex(122380)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair12));

                    string[] pair13 = StringArrayFactory.CreateArray(IntConstants.GetIndex(122384));
                    pair13[IntConstants.GetIndex(122388)] = StringTable.GetString(6099);
                    pair13[IntConstants.GetIndex(122392)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180572))));
                    pair13[IntConstants.GetIndex(122396)] = StringTable.GetString(13738);
                    pair13[IntConstants.GetIndex(122400)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180577))));
                    pair13[IntConstants.GetIndex(122404)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder2, StringJoiner.Join(pair13));

                    if (SingletonHolder091.IsEmpty(text))
                    {
                        object[] totals = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(122408));
                        totals[IntConstants.GetIndex(122412)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(122416)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180582))));
                        totals[IntConstants.GetIndex(122420)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122424)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180587))));
                        totals[IntConstants.GetIndex(122428)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122432)] = Holder0952.ToText(ref secondaryCount);
                        totals[IntConstants.GetIndex(122436)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122440)] = otherCount;
                        totals[IntConstants.GetIndex(122444)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122448)] = mixedCount;
                        totals[IntConstants.GetIndex(122452)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122456)] = reservedCount1;
                        totals[IntConstants.GetIndex(122460)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122464)] = reservedCount2;
                        totals[IntConstants.GetIndex(122468)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(122472)] = primaryCount;
                        totals[IntConstants.GetIndex(122476)] = StringTable.GetString(22323);
                        StringBuilderAppender.Append(stringBuilder2, ScopedHolder093.Join(totals));
                    }
                    else
                    {
                        object[] totals = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(122480));
                        totals[IntConstants.GetIndex(122484)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(122488)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180582))));
                        totals[IntConstants.GetIndex(122492)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122496)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180587))));
                        totals[IntConstants.GetIndex(122500)] = StringTable.GetString(5400);
                        totals[IntConstants.GetIndex(122504)] = text;
                        totals[IntConstants.GetIndex(122508)] = StringTable.GetString(65462);
                        totals[IntConstants.GetIndex(122512)] = Holder0952.ToText(ref secondaryCount);
                        totals[IntConstants.GetIndex(122516)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122520)] = otherCount;
                        totals[IntConstants.GetIndex(122524)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122528)] = mixedCount;
                        totals[IntConstants.GetIndex(122532)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122536)] = reservedCount1;
                        totals[IntConstants.GetIndex(122540)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122544)] = reservedCount2;
                        totals[IntConstants.GetIndex(122548)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(122552)] = primaryCount;
                        totals[IntConstants.GetIndex(122556)] = StringTable.GetString(22323);
                        StringBuilderAppender.Append(stringBuilder2, ScopedHolder093.Join(totals));
                    }
                    NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DBName), SingletonHolder116.ToText(stringBuilder2));
                }
                rowIndex += IntConstants.GetIndex(122564);
            }

            int companyNumber = Holder1212.GetNumber(this, DBName);
            string pageSql = StringTable.GetString(180592);
            resultTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), pageSql)), IntConstants.GetIndex(122568));
            count = RowCounter.CountOf(Holder1342.GetRows(resultTable));
            object[] pageParts = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(122572));
            pageParts[IntConstants.GetIndex(122576)] = StringTable.GetString(180669);
            pageParts[IntConstants.GetIndex(122580)] = companyNumber;
            pageParts[IntConstants.GetIndex(122584)] = StringTable.GetString(180969);
            pageParts[IntConstants.GetIndex(122588)] = page + IntConstants.GetIndex(122592);
            pageParts[IntConstants.GetIndex(122596)] = StringTable.GetString(98173);
            pageParts[IntConstants.GetIndex(122600)] = page + pagesize;
            pageSql = ScopedHolder093.Join(pageParts);
            resultTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), pageSql)), IntConstants.GetIndex(122604));

            stringBuilder2 = Jonquil.Create();
            StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(178632));
            NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DBName), SingletonHolder116.ToText(stringBuilder2));
            return resultTable;
        }
    }
}
