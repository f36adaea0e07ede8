using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        public override bool PLTJData(string typeid, string DBName)
        {
            Dictionary<string, object> WEBCodelist = Holder010.GetWEBCodeConfig();
            bool Succflag = IntConstants.GetIndex(87604) != 0;
            try
            {
                string Entityname = SentinelHolder013.Format(StringTable.GetString(930240), typeid, StringTable.GetString(3626));
                DataTable DTS = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), Entityname)), IntConstants.GetIndex(87608));
                if (RowCounter.CountOf(Holder1342.GetRows(DTS)) > IntConstants.GetIndex(87612))
                {
                    for (int i = IntConstants.GetIndex(87616); i < RowCounter.CountOf(Holder1342.GetRows(DTS)); i += IntConstants.GetIndex(87920))
                    {
                        var row = SharedSlot141.GetColumnValue(Holder1342.GetRows(DTS), i);

                        string[] sy = StringArrayFactory.CreateArray(IntConstants.GetIndex(87620));
                        sy[IntConstants.GetIndex(87624)] = StringTable.GetString(931270);
                        sy[IntConstants.GetIndex(87628)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(692525)));
                        sy[IntConstants.GetIndex(87632)] = StringTable.GetString(931329);
                        sy[IntConstants.GetIndex(87636)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96147)));
                        sy[IntConstants.GetIndex(87640)] = StringTable.GetString(931364);
                        sy[IntConstants.GetIndex(87644)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96197)));
                        sy[IntConstants.GetIndex(87648)] = StringTable.GetString(931383);
                        sy[IntConstants.GetIndex(87652)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96245)));
                        sy[IntConstants.GetIndex(87656)] = StringTable.GetString(931408);
                        sy[IntConstants.GetIndex(87660)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96117)));
                        sy[IntConstants.GetIndex(87664)] = StringTable.GetString(931431);
                        sy[IntConstants.GetIndex(87668)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339)));
                        sy[IntConstants.GetIndex(87672)] = StringTable.GetString(3626);
                        string json = StringJoiner.Join(sy);

                        string[] fg = StringArrayFactory.CreateArray(IntConstants.GetIndex(87676));
                        fg[IntConstants.GetIndex(87680)] = json;
                        fg[IntConstants.GetIndex(87684)] = StringTable.GetString(96354);
                        int Lj = IntConstants.GetIndex(87688);
                        DateTime Dt = InstanceHolder044.GetNow();
                        fg[Lj] = ScopedHolder101.FormatDate(ref Dt, StringTable.GetString(94773));
                        fg[IntConstants.GetIndex(87692)] = StringTable.GetString(931468);
                        fg[IntConstants.GetIndex(87696)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339)));
                        fg[IntConstants.GetIndex(87700)] = StringTable.GetString(3626);
                        json = StringJoiner.Join(fg);
                        Succflag = (SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DBName), json) > IntConstants.GetIndex(87704) ? IntConstants.GetIndex(87712) : IntConstants.GetIndex(87708)) != 0;

                        DataTable DTDR = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), SentinelHolder013.Format(StringTable.GetString(931505), SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339))), StringTable.GetString(151464)))), IntConstants.GetIndex(87716));
                        string DRSql = "";
                        if (RowCounter.CountOf(Holder1342.GetRows(DTDR)) > IntConstants.GetIndex(87720))
                        {
                            if (InstanceHolder50.ParseInt(SingletonHolder116.ToText(ColumnAccessor.ReadValue(SharedSlot141.GetColumnValue(Holder1342.GetRows(DTDR), IntConstants.GetIndex(87724)), IntConstants.GetIndex(87728)))) > IntConstants.GetIndex(87732))
                            {
                                string[] Pb = StringArrayFactory.CreateArray(IntConstants.GetIndex(87736));
                                Pb[IntConstants.GetIndex(87740)] = StringTable.GetString(96465);
                                Pb[IntConstants.GetIndex(87744)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96548)));
                                Pb[IntConstants.GetIndex(87748)] = StringTable.GetString(96567);
                                Pb[IntConstants.GetIndex(87752)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96592)));
                                Pb[IntConstants.GetIndex(87756)] = StringTable.GetString(21703);
                                int Fw = IntConstants.GetIndex(87760);
                                Dt = InstanceHolder044.GetNow();
                                Pb[Fw] = ScopedHolder101.FormatDate(ref Dt, StringTable.GetString(94773));
                                Pb[IntConstants.GetIndex(87764)] = StringTable.GetString(931468);
                                Pb[IntConstants.GetIndex(87768)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339)));
                                Pb[IntConstants.GetIndex(87772)] = StringTable.GetString(3626);
                                DRSql = StringJoiner.Join(Pb);
                            }
                            else
                            {
                                string[] wx = StringArrayFactory.CreateArray(IntConstants.GetIndex(87776));
                                wx[IntConstants.GetIndex(87780)] = StringTable.GetString(931616);
                                wx[IntConstants.GetIndex(87784)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96548)));
                                wx[IntConstants.GetIndex(87788)] = StringTable.GetString(13738);
                                wx[IntConstants.GetIndex(87792)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96592)));
                                wx[IntConstants.GetIndex(87796)] = StringTable.GetString(13738);
                                wx[IntConstants.GetIndex(87800)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339)));
                                wx[IntConstants.GetIndex(87804)] = StringTable.GetString(13738);
                                int Hp = IntConstants.GetIndex(87808);
                                Dt = InstanceHolder044.GetNow();
                                wx[Hp] = ScopedHolder101.FormatDate(ref Dt, StringTable.GetString(94773));
                                wx[IntConstants.GetIndex(87812)] = StringTable.GetString(97044);
                                DRSql = StringJoiner.Join(wx);
                            }
                        }
                        SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DBName), DRSql);

                        string[] Kj = StringArrayFactory.CreateArray(IntConstants.GetIndex(87816));
                        Kj[IntConstants.GetIndex(87820)] = StringTable.GetString(931780);
                        Kj[IntConstants.GetIndex(87824)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339)));
                        Kj[IntConstants.GetIndex(87828)] = StringTable.GetString(96724);
                        Kj[IntConstants.GetIndex(87832)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96755)));
                        Kj[IntConstants.GetIndex(87836)] = StringTable.GetString(3626);
                        string Querysql = StringJoiner.Join(Kj);
                        DataTable DT = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), Querysql)), IntConstants.GetIndex(87840));

                        string Savesql = "";
                        if (RowCounter.CountOf(Holder1342.GetRows(DT)) > IntConstants.GetIndex(87844))
                        {
                            string[] Ma = StringArrayFactory.CreateArray(IntConstants.GetIndex(87848));
                            Ma[IntConstants.GetIndex(87852)] = StringTable.GetString(96770);
                            Ma[IntConstants.GetIndex(87856)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96855)));
                            Ma[IntConstants.GetIndex(87860)] = StringTable.GetString(96868);
                            Ma[IntConstants.GetIndex(87864)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96891)));
                            Ma[IntConstants.GetIndex(87868)] = StringTable.GetString(22434);
                            Ma[IntConstants.GetIndex(87872)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339)));
                            Ma[IntConstants.GetIndex(87876)] = StringTable.GetString(96724);
                            Ma[IntConstants.GetIndex(87880)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96755)));
                            Ma[IntConstants.GetIndex(87884)] = StringTable.GetString(3626);
                            Savesql = StringJoiner.Join(Ma);
                            SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DBName), Savesql);
                        }
                        else if (Holder028.IsEqual(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96855))), ""))
                        {
                            string[] yv = StringArrayFactory.CreateArray(IntConstants.GetIndex(87888));
                            yv[IntConstants.GetIndex(87892)] = StringTable.GetString(96906);
                            yv[IntConstants.GetIndex(87896)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96339)));
                            yv[IntConstants.GetIndex(87900)] = StringTable.GetString(13738);
                            yv[IntConstants.GetIndex(87904)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96855)));
                            yv[IntConstants.GetIndex(87908)] = StringTable.GetString(13738);
                            yv[IntConstants.GetIndex(87912)] = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, StringTable.GetString(96755)));
                            yv[IntConstants.GetIndex(87916)] = StringTable.GetString(97044);
                            Savesql = StringJoiner.Join(yv);
                            SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DBName), Savesql);
                        }
                    }
                }
            }
            catch
            {
                Succflag = IntConstants.GetIndex(87924) != 0;
            }
            return Succflag;
        }
    }
}
