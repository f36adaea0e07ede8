using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
  public class ERPA8Top97 : ERPA8Top96
    {
      public ERPA8Top97() 
      {

        }

        public override DataTable GetBusinessBillReport
(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder dStr = Jonquil.Create();

            string SerID = "";
            if (SortID != null)
            {
                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(12982)))
                {
                    SerID = StringTable.GetString(1198161);
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(14008)))
                {
                    SerID = StringTable.GetString(1198252);
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(14197)))
                {
                    SerID = StringTable.GetString(1198343);
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(889)))
                {
                    SerID = StringTable.GetString(1198440);
                }
            }

            string tableName = StringTable.GetString(1198535);

            string columnStr = "";
            string whereStr = "";
            string strWhere = "";
            string strOrderBy = "";
            if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(601)))
            {
                tableName = StringTable.GetString(1198552);
            }
            if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(677)))
            {
                tableName = StringTable.GetString(1198569);
            }
            if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(695)))
            {
                tableName = StringTable.GetString(1198592);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(665)))
            {
                tableName = StringTable.GetString(1198617);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(921)))
            {
                tableName = StringTable.GetString(926);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(889)))
            {
                tableName = StringTable.GetString(1198632);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2255)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(985)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(941)))
            {
                tableName = StringTable.GetString(2236);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2351)))
            {
                tableName = StringTable.GetString(1198659);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2262)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(2269)))
            {
                tableName = StringTable.GetString(1198676);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2426)))
            {
                tableName = StringTable.GetString(1198705);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(753)))
            {
                tableName = StringTable.GetString(1198726);
            }
            else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2229)))
            {
                tableName = StringTable.GetString(1198743);
            }

            bool isGroupType = Holder1332.AreEqual(BillTypeID, StringTable.GetString(889)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(921)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(2255)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(985)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(941));

            if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198786)) || Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198805)))
            {
                if (isGroupType)
                {
                    columnStr = StringTable.GetString(1198866);
                    whereStr = "";
                    strWhere = StringTable.GetString(1198895);
                    strOrderBy = StringTable.GetString(1198930);
                }
                else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2229)))
                {
                    columnStr = StringTable.GetString(1198965);
                    string[] sqlAllStr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135712));
                    sqlAllStr[IntConstants.GetIndex(135716)] = StringTable.GetString(1199323);
                    sqlAllStr[IntConstants.GetIndex(135720)] = SqlText(BillNumberID);
                    sqlAllStr[IntConstants.GetIndex(135724)] = StringTable.GetString(1199609);
                    sqlAllStr[IntConstants.GetIndex(135728)] = SqlText(BillNumberID);
                    sqlAllStr[IntConstants.GetIndex(135732)] = StringTable.GetString(1199915);
                    whereStr = StringJoiner.Join(sqlAllStr);
                    strWhere = StringTable.GetString(1200010);
                    strOrderBy = StringTable.GetString(1200466);
                }
                else
                {
                    columnStr = StringTable.GetString(1201038);
                    string[] strArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135736));
                    strArr[IntConstants.GetIndex(135740)] = StringTable.GetString(1201418);
                    strArr[IntConstants.GetIndex(135744)] = tableName;
                    strArr[IntConstants.GetIndex(135748)] = StringTable.GetString(1201483);
                    strArr[IntConstants.GetIndex(135752)] = SqlText(BillNumberID);
                    strArr[IntConstants.GetIndex(135756)] = StringTable.GetString(1201532);
                    whereStr = StringJoiner.Join(strArr);
                    strWhere = StringTable.GetString(1201541);
                    strOrderBy = StringTable.GetString(1202021);
                }
                StringBuilderAppender.Append(dStr, StringTable.GetString(1202645));
                StringBuilderAppender.Append(dStr, StringConcatenator3.Concat(StringTable.GetString(1203611), columnStr));
                StringBuilderAppender.Append(dStr, SentinelHolder013.Format(StringTable.GetString(1203985), strWhere, strOrderBy));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1204419));
                StringBuilderAppender.Append(dStr, StringConcatenator3.Concat(StringTable.GetString(1204867), whereStr));
                string[] tailArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135760));
                tailArr[IntConstants.GetIndex(135764)] = StringTable.GetString(1205695);
                tailArr[IntConstants.GetIndex(135768)] = SqlText(BillNumberID);
                tailArr[IntConstants.GetIndex(135772)] = StringTable.GetString(1205746);
                tailArr[IntConstants.GetIndex(135776)] = SqlText(BillTypeID);
                tailArr[IntConstants.GetIndex(135780)] = StringTable.GetString(1205785);
                tailArr[IntConstants.GetIndex(135784)] = SerID;
                StringBuilderAppender.Append(dStr, StringJoiner.Join(tailArr));
            }
            else if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198824)))
            {
                if (isGroupType)
                {
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1205854));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1206582));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1203985));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1206942));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1206979));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1204419));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1207016));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1207073));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1207445));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1207913));
                    string[] tailArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135788));
                    tailArr[IntConstants.GetIndex(135792)] = StringTable.GetString(1208016);
                    tailArr[IntConstants.GetIndex(135796)] = SqlText(BillNumberID);
                    tailArr[IntConstants.GetIndex(135800)] = StringTable.GetString(1205746);
                    tailArr[IntConstants.GetIndex(135804)] = SqlText(BillTypeID);
                    tailArr[IntConstants.GetIndex(135808)] = StringTable.GetString(1208063);
                    tailArr[IntConstants.GetIndex(135812)] = SerID;
                    StringBuilderAppender.Append(dStr, StringJoiner.Join(tailArr));
                }
                else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(753)))
                {
                    if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2229)))
                    {
                        string[] sqlAllStr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135816));
                        sqlAllStr[IntConstants.GetIndex(135820)] = StringTable.GetString(1199323);
                        sqlAllStr[IntConstants.GetIndex(135824)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135828)] = StringTable.GetString(1199609);
                        sqlAllStr[IntConstants.GetIndex(135832)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135836)] = StringTable.GetString(1199915);
                        whereStr = StringJoiner.Join(sqlAllStr);
                    }
                    else
                    {
                        string[] strArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135840));
                        strArr[IntConstants.GetIndex(135844)] = StringTable.GetString(1201418);
                        strArr[IntConstants.GetIndex(135848)] = tableName;
                        strArr[IntConstants.GetIndex(135852)] = StringTable.GetString(1201483);
                        strArr[IntConstants.GetIndex(135856)] = SqlText(BillNumberID);
                        strArr[IntConstants.GetIndex(135860)] = StringTable.GetString(1208132);
                        whereStr = StringJoiner.Join(strArr);
                    }
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1208143));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1208871));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1209221));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1209601));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1201541));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1210051));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1204419));
                    StringBuilderAppender.Append(dStr, StringConcatenator3.Concat(StringTable.GetString(1210691), whereStr));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1210768));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1211136));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1211602));
                    string[] tailArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135864));
                    tailArr[IntConstants.GetIndex(135868)] = StringTable.GetString(1208016);
                    tailArr[IntConstants.GetIndex(135872)] = SqlText(BillNumberID);
                    tailArr[IntConstants.GetIndex(135876)] = StringTable.GetString(1211752);
                    tailArr[IntConstants.GetIndex(135880)] = SqlText(BillTypeID);
                    tailArr[IntConstants.GetIndex(135884)] = StringTable.GetString(1208063);
                    tailArr[IntConstants.GetIndex(135888)] = SerID;
                    StringBuilderAppender.Append(dStr, StringJoiner.Join(tailArr));
                }
                else
                {
                    if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2229)))
                    {
                        string[] sqlAllStr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135892));
                        sqlAllStr[IntConstants.GetIndex(135896)] = StringTable.GetString(1199323);
                        sqlAllStr[IntConstants.GetIndex(135900)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135904)] = StringTable.GetString(1199609);
                        sqlAllStr[IntConstants.GetIndex(135908)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135912)] = StringTable.GetString(1199915);
                        whereStr = StringJoiner.Join(sqlAllStr);
                    }
                    else
                    {
                        string[] strArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135916));
                        strArr[IntConstants.GetIndex(135920)] = StringTable.GetString(1201418);
                        strArr[IntConstants.GetIndex(135924)] = tableName;
                        strArr[IntConstants.GetIndex(135928)] = StringTable.GetString(1201483);
                        strArr[IntConstants.GetIndex(135932)] = SqlText(BillNumberID);
                        strArr[IntConstants.GetIndex(135936)] = StringTable.GetString(1208132);
                        whereStr = StringJoiner.Join(strArr);
                    }
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1208143));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1208871));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1209221));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1203985));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1201541));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1202021));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1204419));
                    StringBuilderAppender.Append(dStr, StringConcatenator3.Concat(StringTable.GetString(1210691), whereStr));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1210768));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1211136));
                    StringBuilderAppender.Append(dStr, StringTable.GetString(1211602));
                    string[] tailArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135940));
                    tailArr[IntConstants.GetIndex(135944)] = StringTable.GetString(1208016);
                    tailArr[IntConstants.GetIndex(135948)] = SqlText(BillNumberID);
                    tailArr[IntConstants.GetIndex(135952)] = StringTable.GetString(1211752);
                    tailArr[IntConstants.GetIndex(135956)] = SqlText(BillTypeID);
                    tailArr[IntConstants.GetIndex(135960)] = StringTable.GetString(1208063);
                    tailArr[IntConstants.GetIndex(135964)] = SerID;
                    StringBuilderAppender.Append(dStr, StringJoiner.Join(tailArr));
                }
            }
            else if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198847)))
            {
                StringBuilderAppender.Append(dStr, StringTable.GetString(1211793));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1212883));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1213283));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1213667));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1214339));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1215041));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1215513));
                StringBuilderAppender.Append(dStr, StringTable.GetString(1216421));
                StringBuilderAppender.Append(dStr, SentinelHolder013.Format(StringTable.GetString(1216769), SqlText(BillNumberID), StringTable.GetString(1216816)));
                string[] tailArr = StringArrayFactory.CreateArray(IntConstants.GetIndex(135968));
                tailArr[IntConstants.GetIndex(135972)] = StringTable.GetString(1205695);
                tailArr[IntConstants.GetIndex(135976)] = SqlText(BillNumberID);
                tailArr[IntConstants.GetIndex(135980)] = StringTable.GetString(1205746);
                tailArr[IntConstants.GetIndex(135984)] = SqlText(BillTypeID);
                tailArr[IntConstants.GetIndex(135988)] = StringTable.GetString(1216986);
                tailArr[IntConstants.GetIndex(135992)] = SerID;
                StringBuilderAppender.Append(dStr, StringJoiner.Join(tailArr));
            }
            else
            {
                StringBuilderAppender.Append(dStr, StringTable.GetString(195092));
            }
            DataTable table = SharedSlot139.CreateTable();
            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(dStr), table);
        }       
    }
}
