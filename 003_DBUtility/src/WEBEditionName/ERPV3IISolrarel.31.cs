using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPV3IISolrarel
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable dtemployee = SharedSlot139.CreateTable();
            DataTable myjd = SharedSlot139.CreateTable();
            string shichangstart = "";
            string shichangend = "";
            string kaoqianrule = "";
            string kaoqianrulejb = "";
            string qjts = "";
            string employeewhere = "";

            if (!SingletonHolder091.IsEmpty(employeeid))
            {
                employeewhere = SentinelHolder013.Format(StringTable.GetString(168388), employeeid.Replace("'", "''"), StringTable.GetString(3626));
            }

            if (!SingletonHolder091.IsEmpty(month))
            {
                qjts = Nimbus.Append(qjts, StringTable.GetString(168421), month.Replace("'", "''"), StringTable.GetString(3626));
            }

            string strDays = SingletonHolder116.ToText(month);
            char[] daySeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(47524));
            daySeparators[IntConstants.GetIndex(47528)] = (char)IntConstants.GetIndex(47532);
            string[] arrDate = Holder0532.Split(strDays, daySeparators);
            int StartDay = InstanceHolder50.ParseInt(arrDate[IntConstants.GetIndex(47536)]);
            int EndDay = InstanceHolder50.ParseInt(arrDate[IntConstants.GetIndex(47540)]);
            int countdate = Holder0642.Invoke(DateAdder.Invoke(DateMath.Invoke(ContextSource.Invoke())), StartDay, EndDay);

            if (countdate == IntConstants.GetIndex(47544))
            {
                shichangstart = StringTable.GetString(168514);
                shichangend = StringTable.GetString(168605);
                kaoqianrule = StringTable.GetString(168720);
            }
            else if (countdate == IntConstants.GetIndex(47548))
            {
                shichangstart = StringTable.GetString(168739);
                shichangend = StringTable.GetString(168788);
                kaoqianrule = StringTable.GetString(168847);
            }
            else if (countdate == IntConstants.GetIndex(47552))
            {
                shichangstart = StringTable.GetString(168858);
                shichangend = StringTable.GetString(168996);
                kaoqianrule = StringTable.GetString(169166);
            }

            DataTable mydt = SharedSlot139.CreateTable();
            StringBuilder sbwhereemp = Jonquil.Create();
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(169193));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(169559));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(169919));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(170145));
            StringBuilderAppender.Append(sbwhereemp, StringConcatenator3.Concat(StringTable.GetString(170413), shichangstart));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(170510));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(170666));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(170814));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(170929));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(171044));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(171161));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(171272));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(171385));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(171523));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(171691));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(171863));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(172037));
            StringBuilderAppender.Append(sbwhereemp, StringTable.GetString(172207));
            StringBuilderAppender.Append(sbwhereemp, StringConcatenator3.Concat(StringTable.GetString(172379), shichangend));
            SharedHolder036.Invoke(sbwhereemp, StringTable.GetString(172420), qjts, employeewhere);

            dtemployee = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), SingletonHolder116.ToText(sbwhereemp))), IntConstants.GetIndex(47556));
            myjd = PageDataLoader.Invoke(this, dtemployee, StringTable.GetString(178480), StringTable.GetString(178501), StringTable.GetString(178510));

            StringBuilder sbselect = Jonquil.Create();
            string checkColumn = StringTable.GetString(178521);
            if (Holder1332.AreEqual(Holder0032.FindColumn(Holder135.Resolve(DBName), checkColumn, IntConstants.GetIndex(47560)), StringTable.GetString(12982)))
            {
                sbselect = Jonquil.Create();
                StringBuilderAppender.Append(sbselect, StringTable.GetString(178632));
                SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DBName), SingletonHolder116.ToText(sbselect));
            }

            sbselect = Jonquil.Create();
            StringBuilderAppender.Append(sbselect, StringTable.GetString(178679));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(178732));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(178807));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(178868));
            for (int d = IntConstants.GetIndex(47568); d <= countdate; d += IntConstants.GetIndex(47572))
            {
                StringBuilderAppender.Append(sbselect, SingletonHolder45.Format(StringTable.GetString(178925), d, StringTable.GetString(178932)));
            }
            StringBuilderAppender.Append(sbselect, StringTable.GetString(178969));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(179028));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(179085));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(179138));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(179197));
            StringBuilderAppender.Append(sbselect, StringTable.GetString(179254));
            NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DBName), SingletonHolder116.ToText(sbselect));

            string getemployeest = StringTable.GetString(179343);
            DataTable dtemployeem = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), getemployeest)), IntConstants.GetIndex(47576));

            if (RowCounter.CountOf(Holder1342.GetRows(dtemployeem)) > IntConstants.GetIndex(47580))
            {
                string shichangstartm = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dtemployeem), IntConstants.GetIndex(47584)), StringTable.GetString(179479)));
                string shichangendm = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dtemployeem), IntConstants.GetIndex(47588)), StringTable.GetString(179510)));
            }

            int i1 = IntConstants.GetIndex(47592);
            while (i1 < RowCounter.CountOf(Holder1342.GetRows(myjd)))
            {
                var row = SharedSlot141.GetColumnValue(Holder1342.GetRows(myjd), i1);

                double dcqa = IntConstants.GetDouble(47596);
                double qqa = IntConstants.GetDouble(47604);
                int dcqt = IntConstants.GetIndex(47612);
                int qqt = IntConstants.GetIndex(47616);
                int qjt = IntConstants.GetIndex(47620);
                double kqa = IntConstants.GetDouble(47624);

                for (int day = IntConstants.GetIndex(47632); day <= countdate; day += IntConstants.GetIndex(47820))
                {
                    string dstr = "";

                    if (day < IntConstants.GetIndex(47636))
                    {
                        dstr = ScopedHolder092.Format(StringTable.GetString(39499), day);
                    }
                    else
                    {
                        dstr = SingletonHolder100.Invoke(ref day);
                    }

                    if (!SingletonHolder058.Invoke(SingletonHolder3.Invoke(this, SentinelHolder013.Format(month, StringTable.GetString(88886), dstr), DBName), dstr))
                    {
                        DateTime now = InstanceHolder044.Invoke();
                        string today = ScopedHolder101.Invoke(ref now, StringTable.GetString(179537));
                        char[] todaySeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(47640));
                        todaySeparators[IntConstants.GetIndex(47644)] = (char)IntConstants.GetIndex(47648);

                        if ((StartDay > now.Year || (StartDay == now.Year && EndDay >= now.Month)) && InstanceHolder50.ParseInt(Holder0532.Split(today, todaySeparators)[IntConstants.GetIndex(47652)]) < InstanceHolder50.ParseInt(SingletonHolder100.Invoke(ref day)))
                        {
                            RowValueSetter.SetValue(row, dstr, "");
                        }
                        else
                        {
                            string kqs = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, dstr)));

                            if (Holder1332.AreEqual(kqs, StringTable.GetString(39499)))
                            {
                                RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                kqa += IntConstants.GetDouble(47656);
                            }
                            else if (SingletonHolder058.Invoke(kqs, StringTable.GetString(5350)))
                            {
                                char[] kqSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(47664));
                                kqSeparators[IntConstants.GetIndex(47668)] = (char)IntConstants.GetIndex(47672);
                                string[] arrkq = Holder0532.Split(kqs, kqSeparators);

                                string ksk1 = arrkq[IntConstants.GetIndex(47676)];
                                char[] firstSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(47680));
                                firstSeparators[IntConstants.GetIndex(47684)] = (char)IntConstants.GetIndex(47688);
                                string[] arrk1 = Holder0532.Split(ksk1, firstSeparators);
                                string ss1 = arrk1[IntConstants.GetIndex(47692)];
                                string end1 = arrk1[IntConstants.GetIndex(47696)];

                                string ksk11 = arrkq[IntConstants.GetIndex(47700)];
                                char[] secondSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(47704));
                                secondSeparators[IntConstants.GetIndex(47708)] = (char)IntConstants.GetIndex(47712);
                                string[] arrk11 = Holder0532.Split(ksk11, secondSeparators);
                                string ss11 = arrk11[IntConstants.GetIndex(47716)];
                                string end11 = arrk11[IntConstants.GetIndex(47720)];

                                if (Holder1332.AreEqual(ss1, StringTable.GetString(39499)))
                                {
                                    if (Holder1332.AreEqual(ss11, StringTable.GetString(39499)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179559));
                                        dcqa += IntConstants.GetDouble(47724);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(12982)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179562));
                                        qqa += IntConstants.GetDouble(47732);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(14008)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47740);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(14197)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47748);
                                    }
                                }
                                else if (Holder1332.AreEqual(ss1, StringTable.GetString(12982)))
                                {
                                    if (Holder1332.AreEqual(ss11, StringTable.GetString(39499)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179567));
                                        dcqt += IntConstants.GetIndex(47756);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(12982)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179567));
                                        dcqt += IntConstants.GetIndex(47760);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(14008)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47764);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(14197)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47772);
                                    }
                                }
                                else if (Holder1332.AreEqual(ss1, StringTable.GetString(14008)))
                                {
                                    if (Holder1332.AreEqual(ss11, StringTable.GetString(39499)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47780);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(12982)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47788);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(14008)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47796);
                                    }
                                    else if (Holder1332.AreEqual(ss11, StringTable.GetString(14197)))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        qqa += IntConstants.GetDouble(47804);
                                    }
                                }
                                else if (Holder1332.AreEqual(ss1, StringTable.GetString(14197)))
                                {
                                    RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                    qqa += IntConstants.GetDouble(47812);
                                }
                            }
                        }
                    }
                }

                if (!Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(178480)))), ""))
                {
                    if (countdate == IntConstants.GetIndex(47824))
                    {
                        string[] ruleParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(47828));
                        ruleParts[IntConstants.GetIndex(47832)] = StringTable.GetString(6099);
                        ruleParts[IntConstants.GetIndex(47836)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179572)))).Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47840)] = StringTable.GetString(13738);
                        ruleParts[IntConstants.GetIndex(47844)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179577)))).Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47848)] = StringTable.GetString(75);
                        kaoqianrulejb = StringJoiner.Join(ruleParts);
                    }
                    else if (countdate == IntConstants.GetIndex(47852))
                    {
                        kaoqianrulejb = SentinelHolder013.Format(StringTable.GetString(6099), StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179572)))).Replace("'", "''"), StringTable.GetString(75));
                    }
                    else if (countdate == IntConstants.GetIndex(47856))
                    {
                        string[] ruleParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(47860));
                        ruleParts[IntConstants.GetIndex(47864)] = StringTable.GetString(6099);
                        ruleParts[IntConstants.GetIndex(47868)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179572)))).Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47872)] = StringTable.GetString(13738);
                        ruleParts[IntConstants.GetIndex(47876)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179577)))).Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47880)] = StringTable.GetString(13738);
                        ruleParts[IntConstants.GetIndex(47884)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179582)))).Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47888)] = StringTable.GetString(75);
                        kaoqianrulejb = StringJoiner.Join(ruleParts);
                    }

                    sbselect = Jonquil.Create();
                    string rowKey = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179587))));
                    if (SingletonHolder091.IsEmpty(kaoqianrule))
                    {
                        StringBuilderAppender.Append(sbselect, StringTable.GetString(179592));
                    }
                    else
                    {
                        StringBuilderAppender.Append(sbselect, SentinelHolder013.Format(StringTable.GetString(180024), kaoqianrule, StringTable.GetString(180320)));
                    }

                    string[] parts1 = StringArrayFactory.CreateArray(IntConstants.GetIndex(47892));
                    parts1[IntConstants.GetIndex(47896)] = StringTable.GetString(6099);
                    parts1[IntConstants.GetIndex(47900)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(178480)))).Replace("'", "''");
                    parts1[IntConstants.GetIndex(47904)] = StringTable.GetString(13738);
                    parts1[IntConstants.GetIndex(47908)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180460)))).Replace("'", "''");
                    parts1[IntConstants.GetIndex(47912)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts1));

                    string[] parts2 = StringArrayFactory.CreateArray(IntConstants.GetIndex(47916));
                    parts2[IntConstants.GetIndex(47920)] = StringTable.GetString(6099);
                    parts2[IntConstants.GetIndex(47924)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(179587)))).Replace("'", "''");
                    parts2[IntConstants.GetIndex(47928)] = StringTable.GetString(13738);
                    parts2[IntConstants.GetIndex(47932)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180485)))).Replace("'", "''");
                    parts2[IntConstants.GetIndex(47936)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts2));

                    StringBuilderAppender.Append(sbselect, SentinelHolder013.Format(StringTable.GetString(6099), StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180490)))).Replace("'", "''"), StringTable.GetString(3631)));

                    string[] parts3 = StringArrayFactory.CreateArray(IntConstants.GetIndex(47940));
                    parts3[IntConstants.GetIndex(47944)] = StringTable.GetString(6099);
                    parts3[IntConstants.GetIndex(47948)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180495)))).Replace("'", "''");
                    parts3[IntConstants.GetIndex(47952)] = StringTable.GetString(13738);
                    parts3[IntConstants.GetIndex(47956)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180500)))).Replace("'", "''");
                    parts3[IntConstants.GetIndex(47960)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts3));

                    string[] parts4 = StringArrayFactory.CreateArray(IntConstants.GetIndex(47964));
                    parts4[IntConstants.GetIndex(47968)] = StringTable.GetString(6099);
                    parts4[IntConstants.GetIndex(47972)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180505)))).Replace("'", "''");
                    parts4[IntConstants.GetIndex(47976)] = StringTable.GetString(13738);
                    parts4[IntConstants.GetIndex(47980)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180510)))).Replace("'", "''");
                    parts4[IntConstants.GetIndex(47984)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts4));

                    string[] parts5 = StringArrayFactory.CreateArray(IntConstants.GetIndex(47988));
                    parts5[IntConstants.GetIndex(47992)] = StringTable.GetString(6099);
                    parts5[IntConstants.GetIndex(47996)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180515)))).Replace("'", "''");
                    parts5[IntConstants.GetIndex(48000)] = StringTable.GetString(13738);
                    parts5[IntConstants.GetIndex(48004)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180520)))).Replace("'", "''");
                    parts5[IntConstants.GetIndex(48008)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts5));

                    string[] parts6 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48012));
                    parts6[IntConstants.GetIndex(48016)] = StringTable.GetString(6099);
                    parts6[IntConstants.GetIndex(48020)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180525)))).Replace("'", "''");
                    parts6[IntConstants.GetIndex(48024)] = StringTable.GetString(13738);
                    parts6[IntConstants.GetIndex(48028)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(601)))).Replace("'", "''");
                    parts6[IntConstants.GetIndex(48032)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts6));

                    string[] parts7 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48036));
                    parts7[IntConstants.GetIndex(48040)] = StringTable.GetString(6099);
                    parts7[IntConstants.GetIndex(48044)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2538)))).Replace("'", "''");
                    parts7[IntConstants.GetIndex(48048)] = StringTable.GetString(13738);
                    parts7[IntConstants.GetIndex(48052)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180530)))).Replace("'", "''");
                    parts7[IntConstants.GetIndex(48056)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts7));

                    string[] parts8 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48060));
                    parts8[IntConstants.GetIndex(48064)] = StringTable.GetString(6099);
                    parts8[IntConstants.GetIndex(48068)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180535)))).Replace("'", "''");
                    parts8[IntConstants.GetIndex(48072)] = StringTable.GetString(13738);
                    parts8[IntConstants.GetIndex(48076)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180540)))).Replace("'", "''");
                    parts8[IntConstants.GetIndex(48080)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts8));

                    string[] parts9 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48084));
                    parts9[IntConstants.GetIndex(48088)] = StringTable.GetString(6099);
                    parts9[IntConstants.GetIndex(48092)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2358)))).Replace("'", "''");
                    parts9[IntConstants.GetIndex(48096)] = StringTable.GetString(13738);
                    parts9[IntConstants.GetIndex(48100)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(753)))).Replace("'", "''");
                    parts9[IntConstants.GetIndex(48104)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts9));

                    string[] parts10 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48108));
                    parts10[IntConstants.GetIndex(48112)] = StringTable.GetString(6099);
                    parts10[IntConstants.GetIndex(48116)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180545)))).Replace("'", "''");
                    parts10[IntConstants.GetIndex(48120)] = StringTable.GetString(13738);
                    parts10[IntConstants.GetIndex(48124)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2378)))).Replace("'", "''");
                    parts10[IntConstants.GetIndex(48128)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts10));

                    StringBuilderAppender.Append(sbselect, SentinelHolder013.Format(StringTable.GetString(180550), StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180557)))).Replace("'", "''"), StringTable.GetString(5400)));

                    string[] parts11 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48132));
                    parts11[IntConstants.GetIndex(48136)] = StringTable.GetString(6099);
                    parts11[IntConstants.GetIndex(48140)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(775)))).Replace("'", "''");
                    parts11[IntConstants.GetIndex(48144)] = StringTable.GetString(13738);
                    parts11[IntConstants.GetIndex(48148)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180562)))).Replace("'", "''");
                    parts11[IntConstants.GetIndex(48152)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts11));

                    string[] parts12 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48156));
                    parts12[IntConstants.GetIndex(48160)] = StringTable.GetString(6099);
                    parts12[IntConstants.GetIndex(48164)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180567)))).Replace("'", "''");
                    parts12[IntConstants.GetIndex(48168)] = StringTable.GetString(13738);
                    parts12[IntConstants.GetIndex(48172)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(2533)))).Replace("'", "''");
                    parts12[IntConstants.GetIndex(48176)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts12));

                    string[] parts13 = StringArrayFactory.CreateArray(IntConstants.GetIndex(48180));
                    parts13[IntConstants.GetIndex(48184)] = StringTable.GetString(6099);
                    parts13[IntConstants.GetIndex(48188)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180572)))).Replace("'", "''");
                    parts13[IntConstants.GetIndex(48192)] = StringTable.GetString(13738);
                    parts13[IntConstants.GetIndex(48196)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180577)))).Replace("'", "''");
                    parts13[IntConstants.GetIndex(48200)] = StringTable.GetString(3631);
                    StringBuilderAppender.Append(sbselect, StringJoiner.Join(parts13));

                    if (SingletonHolder091.IsEmpty(kaoqianrulejb))
                    {
                        object[] totals = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(48204));
                        totals[IntConstants.GetIndex(48208)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(48212)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180582)))).Replace("'", "''");
                        totals[IntConstants.GetIndex(48216)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48220)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180587)))).Replace("'", "''");
                        totals[IntConstants.GetIndex(48224)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48228)] = Holder0952.Invoke(ref qqa);
                        totals[IntConstants.GetIndex(48232)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48236)] = dcqt;
                        totals[IntConstants.GetIndex(48240)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48244)] = kqa;
                        totals[IntConstants.GetIndex(48248)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48252)] = qqt;
                        totals[IntConstants.GetIndex(48256)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48260)] = qjt;
                        totals[IntConstants.GetIndex(48264)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(48268)] = dcqa;
                        totals[IntConstants.GetIndex(48272)] = StringTable.GetString(22323);
                        StringBuilderAppender.Append(sbselect, ScopedHolder093.Join(totals));
                    }
                    else
                    {
                        object[] totals = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(48276));
                        totals[IntConstants.GetIndex(48280)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(48284)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180582)))).Replace("'", "''");
                        totals[IntConstants.GetIndex(48288)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48292)] = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(180587)))).Replace("'", "''");
                        totals[IntConstants.GetIndex(48296)] = StringTable.GetString(5400);
                        totals[IntConstants.GetIndex(48300)] = kaoqianrulejb;
                        totals[IntConstants.GetIndex(48304)] = StringTable.GetString(65462);
                        totals[IntConstants.GetIndex(48308)] = Holder0952.Invoke(ref qqa);
                        totals[IntConstants.GetIndex(48312)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48316)] = dcqt;
                        totals[IntConstants.GetIndex(48320)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48324)] = kqa;
                        totals[IntConstants.GetIndex(48328)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48332)] = qqt;
                        totals[IntConstants.GetIndex(48336)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48340)] = qjt;
                        totals[IntConstants.GetIndex(48344)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(48348)] = dcqa;
                        totals[IntConstants.GetIndex(48352)] = StringTable.GetString(22323);
                        StringBuilderAppender.Append(sbselect, ScopedHolder093.Join(totals));
                    }

                    NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DBName), SingletonHolder116.ToText(sbselect));
                }
                i1 += IntConstants.GetIndex(48360);
            }

            int countemployee = Holder1212.Invoke(this, DBName);
            string sfrom = StringTable.GetString(180592);
            mydt = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), sfrom)), IntConstants.GetIndex(48364));
            count = RowCounter.CountOf(Holder1342.GetRows(mydt));

            object[] sqlp = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(48368));
            sqlp[IntConstants.GetIndex(48372)] = StringTable.GetString(180669);
            sqlp[IntConstants.GetIndex(48376)] = countemployee;
            sqlp[IntConstants.GetIndex(48380)] = StringTable.GetString(180969);
            sqlp[IntConstants.GetIndex(48384)] = page + IntConstants.GetIndex(48388);
            sqlp[IntConstants.GetIndex(48392)] = StringTable.GetString(98173);
            sqlp[IntConstants.GetIndex(48396)] = page + pagesize;
            sfrom = ScopedHolder093.Join(sqlp);

            mydt = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), sfrom)), IntConstants.GetIndex(48400));

            sbselect = Jonquil.Create();
            StringBuilderAppender.Append(sbselect, StringTable.GetString(178632));
            NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DBName), SingletonHolder116.ToText(sbselect));

            return mydt;
        }
    }
}
