/*
 * Turns rows fetched through UpdateRalmevelCYDatabaseDAL into typed model lists and wraps each
 * list in one small object chosen by a table key. GetRalmevelCYDatabase switches on the key and
 * builds a new DAL object. It calls one fetch method with the database name plus a time value, a
 * number value or the edition name, and passes the resulting DataTable to SetGetList. SetGetList
 * creates one model object per row and copies columns onto same-named properties by reflection,
 * turning four named columns into decimals and URL-encoding every other value as a string. The
 * filled list goes into a nested wrapper class whose single property labels it, and that wrapper
 * is returned as object; nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Declares no fields, so every call works only on its arguments and on the DAL objects it
    /// creates; one instance can serve any number of calls. From outside, the public nested
    /// wrappers are reached as UpdateRalmevelCYDatabase.Stocks and so on.
    /// </summary>
    public class UpdateRalmevelCYDatabase
    {
        public UpdateRalmevelCYDatabase()
        {
        }
        /// <summary>
        /// Produces one T per row in the table's row order, so an empty table gives an empty list
        /// and row 3 becomes item 3. T needs a public parameterless constructor for
        /// Activator.CreateInstance. A property is filled only when a column of the same name
        /// exists; other properties keep their constructor values, and extra columns are ignored.
        /// Any exception, from parsing or from SetValue, ends the call with no list returned, so
        /// one bad cell loses the whole table.
        /// </summary>
        public IList<T> SetGetList<T>(DataTable table)
        {
            IList<T> list = new List<T>();
            T t = default(T);
            string name;
            foreach (DataRow dataRow in table.Rows)
            {
                // A fresh object is needed for every row; creating it once outside the loop would
                // fill the list with one reference holding only the last row's values.
                t = Activator.CreateInstance<T>();
                // Property metadata is read again for every row; for a row type with no public
                // properties, each item comes out exactly as its constructor left it.
                PropertyInfo[] properties = t.GetType().GetProperties();
            
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyInfo v = properties[i];
                    name = v.Name;
                    // Only columns that the DAL query actually returns are copied, so a new model
                    // property stays at its default until the query selects a column with that
                    // name.
                    if (table.Columns.Contains(name))
                    {
                        // These four names are the only numeric columns, and the comparison is
                        // exact and case-sensitive on the property name. Each of these four
                        // properties must accept a decimal value; a decimal property under any
                        // other name would be handed a string by the branch below, which makes
                        // SetValue throw.
                        if (name.Equals("kcpitem") || name.Equals("yunfei") || name.Equals("xiugai") || name.Equals("yufu"))
                        {
                            // DBNull.ToString() returns an empty string, so a null cell and an
                            // empty text cell both take this branch and end up as zero.
                            if (dataRow[name].ToString() == "")
                            {
                                // Writing "0" into the row changes the caller's DataTable itself,
                                // not a copy, so after the call those cells read "0", converted to
                                // the column's own type. Example: an empty yufu cell becomes "0"
                                // here, then 0m on the property.
                                dataRow[name] = "0";
                            }
                            // Convert.ToDecimal parses a string cell with the current culture, so
                            // "12.50" gives 12.50m where the dot is the decimal separator. Text
                            // that is not a number throws FormatException and ends the whole
                            // conversion, and a cell already holding a numeric type is converted
                            // without parsing.
                            decimal d1 =Convert.ToDecimal(dataRow[name]);
                            v.SetValue(t, d1, null);
                        }
                        else
                        {
                            // Every other value is turned into text and URL-encoded as UTF-8, so
                            // each matched property outside the four decimals must accept a
                            // string. Example: "A&B 1" is stored as "A%26B+1", and a null cell
                            // becomes "" because DBNull.ToString() is empty. Numbers and dates in
                            // these columns also arrive as the encoded text of their ToString
                            // form, which follows the current culture.
                            object s = HttpUtility.UrlEncode(dataRow[name].ToString());
                            if (s is DBNull)
                            {
                                s = "";
                            }
                            // The null third argument sets the value as a plain, non-indexed
                            // property; a matched property without a setter would throw here.
                            v.SetValue(t, s, null); 
                        }
                    }
                   
                }
                list.Add(t);
            }
            // The result is an IList<T> over a List<T>; each caller copies its items into a
            // wrapper with AddRange.
            return list;
        }

        /// <summary>
        /// Returns a different runtime type per key, so the declared type is object: a nested
        /// wrapper holding one model list for a matched key, or an empty DataTable otherwise. Most
        /// keys pass xiwamaxtime to the DAL. Belrator_SysData, Belrator_Latitude and the keys from
        /// employee to Belrator_VipCardType other than Units pass xiwamaxnumber. goodsstocks,
        /// Belrator_DealersUser, Size, color, sizegroup and SizeGroupRelation pass editionname
        /// instead. The editionname constructor is used by those editionname cases and by every
        /// xiwamaxnumber case except Belrator_SysData.
        /// </summary>
        public object GetRalmevelCYDatabase(string editionname, string DbName, string xiwamaxtime, string xiwamaxnumber, string Table)
        {
            // Only dataTable reaches the return after the switch. Every case returns its own
            // wrapper, so an unmatched key returns this freshly made table with no columns and no
            // rows.
            DataTable dataTable = new DataTable();
            // Each of the remaining tables is filled by a group of cases that read it at once and
            // return, so no case sees another case's rows.
            DataTable dataTable1 = new DataTable();
            DataTable dataTable3 = new DataTable();
            DataTable dataTable4 = new DataTable();
            DataTable dataTable5 = new DataTable();
            DataTable dataTable6 = new DataTable();
            DataTable dataTable7 = new DataTable();
            DataTable dataTable9 = new DataTable();
            DataTable dataTable10 = new DataTable();
            DataTable dataTable12 = new DataTable();

            // A C# string switch compares exactly, so letter case matters: "Size" and "color"
            // match, but "size" and "Color" do not.
            switch (Table)
            {
                case "Belrator_User":
                    Belrator_Userr ralmevel_userlimitobj = new Belrator_Userr();
                    // Each case makes its own DAL object. Here the DAL returns a DataSet and only
                    // its first table is used, so the set needs at least one table, or the indexer
                    // throws before any row is converted.
                    dataTable = new UpdateRalmevelCYDatabaseDAL().get_Belrator_User(DbName, xiwamaxtime).Tables[0];
                    ralmevel_userlimitobj.Belrator_User = new List<Belrator_User>();
                    // Wrapper properties start as null, so the list is created first and AddRange
                    // then copies the converted items into it.
                    ralmevel_userlimitobj.Belrator_User.AddRange(SetGetList<Belrator_User>(dataTable));
                    return ralmevel_userlimitobj;
                case "TABLE_KEY_PLACEHOLDER_1":
                    // Inside this class the bare name Belrator_BtypeLode binds to the nested
                    // wrapper below, which hides the model type imported by using Model; the
                    // Model. prefix is what selects the row type.
                    Belrator_BtypeLode ralmevel_btypelodeobj = new Belrator_BtypeLode();
                    dataTable = new UpdateRalmevelCYDatabaseDAL().get_Belrator_BtypeLode(DbName, xiwamaxtime).Tables[0];
                    // The wrapper property is BelratorBtypeLode, without an underscore, while most
                    // other wrappers repeat the model type's name exactly.
                    ralmevel_btypelodeobj.BelratorBtypeLode = new List<Model.Belrator_BtypeLode>();
                    ralmevel_btypelodeobj.BelratorBtypeLode.AddRange(SetGetList<Model.Belrator_BtypeLode>(dataTable));
                    return ralmevel_btypelodeobj;
                case "TABLE_KEY_PLACEHOLDER_2":
                    // The same hiding applies here: the local is the nested wrapper, and only
                    // Model.Belrator_BtypeCusLode names the row type. Its key,
                    // BelratorBtypeCusLode, also lacks the underscore.
                    Belrator_BtypeCusLode ralmevel_btypecuslodeobj = new Belrator_BtypeCusLode();
                    dataTable = new UpdateRalmevelCYDatabaseDAL().get_Belrator_BtypeCusLode(DbName, xiwamaxtime).Tables[0];
                    ralmevel_btypecuslodeobj.BelratorBtypeCusLode = new List<Model.Belrator_BtypeCusLode>();
                    ralmevel_btypecuslodeobj.BelratorBtypeCusLode.AddRange(SetGetList<Model.Belrator_BtypeCusLode>(dataTable));
                    return ralmevel_btypecuslodeobj;
                // The wrapper type Users carries a property named Belrator_UserLimit, and that
                // property name is the key clients read.
                case "Belrator_UserLimit":
                    Users ralmevel_userlimit = new Users();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_UserLimit(DbName, xiwamaxtime).Tables[0];
                    ralmevel_userlimit.Belrator_UserLimit = new List<Belrator_UserLimit>();
                    ralmevel_userlimit.Belrator_UserLimit.AddRange(SetGetList<Belrator_UserLimit>(dataTable7));
                    return ralmevel_userlimit;
                case "Belrator_UserPriceLimit":
                    Belrator_UserPriceLimitt ralmevel_userpricelimitobj = new Belrator_UserPriceLimitt();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_UserPriceLimit(DbName, xiwamaxtime).Tables[0];
                    ralmevel_userpricelimitobj.Belrator_UserPriceLimit = new List<Belrator_UserPriceLimit>();
                    ralmevel_userpricelimitobj.Belrator_UserPriceLimit.AddRange(SetGetList<Belrator_UserPriceLimit>(dataTable7));
                    return ralmevel_userpricelimitobj;
                // The request key ends in a lower-case "right", but the DAL method, the model type
                // and the key all use BRight. The Pright, Kright, Eright, Aright and Sright cases
                // below follow the same rule.
                case "Belrator_Bright":
                    ralmevel_brightt ralmevel_brightobj = new ralmevel_brightt();
                    dataTable10 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_BRight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_brightobj.Belrator_BRight = new List<Belrator_BRight>();
                    ralmevel_brightobj.Belrator_BRight.AddRange(this.SetGetList<Belrator_BRight>(dataTable10));
                    return ralmevel_brightobj;
                case "Belrator_Pright":
                    ralmevel_prightt ralmevel_prightobj = new ralmevel_prightt();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PRight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_prightobj.Belrator_PRight = new List<Belrator_PRight>();
                    ralmevel_prightobj.Belrator_PRight.AddRange(SetGetList<Belrator_PRight>(dataTable7));
                    return ralmevel_prightobj;
                case "Belrator_Kright":
                    ralmevel_krightt ralmevel_krightobj = new ralmevel_krightt();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_KRight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_krightobj.Belrator_KRight = new List<Belrator_KRight>();
                    ralmevel_krightobj.Belrator_KRight.AddRange(SetGetList<Belrator_KRight>(dataTable7));
                    return ralmevel_krightobj;
                case "Belrator_Eright":
                    ralmevel_erightt ralmevel_erightobj = new ralmevel_erightt();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_ERight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_erightobj.Belrator_ERight = new List<Belrator_ERight>();
                    ralmevel_erightobj.Belrator_ERight.AddRange(SetGetList<Belrator_ERight>(dataTable7));
                    return ralmevel_erightobj;
                case "Belrator_Aright":
                    ralmevel_arightt ralmevel_arightobj = new ralmevel_arightt();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_ARight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_arightobj.Belrator_ARight = new List<Belrator_ARight>();
                    ralmevel_arightobj.Belrator_ARight.AddRange(SetGetList<Belrator_ARight>(dataTable7));
                    return ralmevel_arightobj;
                case "Belrator_Sright":
                    ralmevel_srightt ralmevel_srightobj = new ralmevel_srightt();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_SRight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_srightobj.Belrator_SRight = new List<Belrator_SRight>();
                    ralmevel_srightobj.Belrator_SRight.AddRange(SetGetList<Belrator_SRight>(dataTable7));
                    return ralmevel_srightobj;
                case "TABLE_KEY_PLACEHOLDER_3":
                    // This case and "Belrator_SysData" both produce Belrator_SysData rows, but
                    // they use different DAL methods. This one filters by time, and the other
                    // filters by xiwamaxnumber.
                    sysdata sysdataobj = new sysdata();
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_SysData(DbName, xiwamaxtime).Tables[0];
                    sysdataobj.belrator_sysdata = new List<Belrator_SysData>();
                    sysdataobj.belrator_sysdata.AddRange(SetGetList<Belrator_SysData>(dataTable7));
                    return sysdataobj;
                case "Belrator_SysData":
                    sysdata genxin = new sysdata();
                    dataTable = new UpdateRalmevelCYDatabaseDAL().get_Belrator_SysData(DbName, xiwamaxnumber).Tables[0];
                    genxin.belrator_sysdata = new List<Belrator_SysData>();
                    genxin.belrator_sysdata.AddRange(SetGetList<Belrator_SysData>(dataTable));
                    return genxin;
                case "goodsstocks":
                    goodsstockss ralmevel_limit = new goodsstockss();
                    // Uses the DAL constructor that takes editionname and passes editionname again
                    // in place of any time or number. The call's result is used as the table
                    // directly, with no Tables[0] step.
                    dataTable = new UpdateRalmevelCYDatabaseDAL(editionname).getgoodsstocks(DbName, editionname);
                    ralmevel_limit.GoodsStocks = new List<Model.GoodsStocks>();
                    ralmevel_limit.GoodsStocks.AddRange(SetGetList<Model.GoodsStocks>(dataTable));
                    return ralmevel_limit;
                case "Belrator_DealersUser":
                    Belrator_DealersUserr dealersuserlimitobj = new Belrator_DealersUserr();
                    // Same shape as goodsstocks: editionname goes to both the constructor and the
                    // method, and neither xiwamaxtime nor xiwamaxnumber reaches this call.
                    dataTable = new UpdateRalmevelCYDatabaseDAL(editionname).get_Belrator_DealersUser(DbName, editionname);
                    dealersuserlimitobj.Belrator_DealersUser = new List<Belrator_DealersUser>();
                    dealersuserlimitobj.Belrator_DealersUser.AddRange(SetGetList<Belrator_DealersUser>(dataTable));
                    return dealersuserlimitobj;
                case "Belrator_Dealersuserlimit":
                    Belrator_DealersUserlimitt dealersuserlimit = new Belrator_DealersUserlimitt();
                    // The request key spells "userlimit" all in lower case, while the model type
                    // and the key are Belrator_DealersUserlimit with a capital U in "User".
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_Dealersuserlimit(DbName, xiwamaxtime).Tables[0];
                    dealersuserlimit.Belrator_DealersUserlimit = new List<Belrator_DealersUserlimit>();
                    dealersuserlimit.Belrator_DealersUserlimit.AddRange(SetGetList<Belrator_DealersUserlimit>(dataTable7));
                    return dealersuserlimit;
                case "Belrator_Dealerssysdata":
                    Dealerssysdata belrator_sysdata = new Dealerssysdata();
                    // The key in this wrapper is belrator_Dealerssysdata, starting with a
                    // lower-case b, although the request key starts with a capital B.
                    dataTable7 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_DealersSysData(DbName, xiwamaxtime).Tables[0];
                    belrator_sysdata.belrator_Dealerssysdata = new List<Belrator_DealersSysData>();
                    belrator_sysdata.belrator_Dealerssysdata.AddRange(SetGetList<Belrator_DealersSysData>(dataTable7));
                    return belrator_sysdata;
                // The three dealer keys map to longer names: "Belrator_Dpright" fills
                // Belrator_DealersPRight, "Belrator_Dealersaright" fills Belrator_DealersARight,
                // and "Belrator_Dealerssright" fills Belrator_DealersSRight.
                case "Belrator_Dpright":
                    ralmevel_Dprightt ralmevel_Dprightobj = new ralmevel_Dprightt();
                    dataTable3 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_D_PRight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_Dprightobj.Belrator_DealersPRight = new List<Belrator_DealersPRight>();
                    ralmevel_Dprightobj.Belrator_DealersPRight.AddRange(SetGetList<Belrator_DealersPRight>(dataTable3));
                    return ralmevel_Dprightobj;
                case "Belrator_Dealersaright":
                    ralmevel_Dealersarightt ralmevel_Dealersarightobj = new ralmevel_Dealersarightt();
                    dataTable3 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_D_ARight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_Dealersarightobj.Belrator_DealersARight = new List<Belrator_DealersARight>();
                    ralmevel_Dealersarightobj.Belrator_DealersARight.AddRange(SetGetList<Belrator_DealersARight>(dataTable3));
                    return ralmevel_Dealersarightobj;
                case "Belrator_Dealerssright":
                    ralmevel_Dealerssrightt ralmevel_Dealerssrightobj = new ralmevel_Dealerssrightt();
                    dataTable3 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_D_SRight(DbName, xiwamaxtime).Tables[0];
                    ralmevel_Dealerssrightobj.Belrator_DealersSRight = new List<Belrator_DealersSRight>();
                    ralmevel_Dealerssrightobj.Belrator_DealersSRight.AddRange(SetGetList<Belrator_DealersSRight>(dataTable3));
                    return ralmevel_Dealerssrightobj;
                // From here through Belrator_CustomerUnionType, every case uses the default DAL
                // constructor, passes xiwamaxtime, takes Tables[0] and produces a key spelled
                // exactly like its request key.
                case "Belrator_AutoSignSet":
                    Belrator_AutoSignSett lode = new Belrator_AutoSignSett();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_AutoSignSet(DbName, xiwamaxtime).Tables[0];
                    lode.Belrator_AutoSignSet = new List<Belrator_AutoSignSet>();
                    lode.Belrator_AutoSignSet.AddRange(SetGetList<Belrator_AutoSignSet>(dataTable12));
                    return lode;
                case "Belrator_PromoBtype":
                    Belrator_PromoBtypee belrator_promobtype = new Belrator_PromoBtypee();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PromoBtype(DbName, xiwamaxtime).Tables[0];
                    belrator_promobtype.Belrator_PromoBtype = new List<Belrator_PromoBtype>();
                    belrator_promobtype.Belrator_PromoBtype.AddRange(SetGetList<Belrator_PromoBtype>(dataTable12));
                    return belrator_promobtype;
                case "Belrator_PromoEtype":
                    Belrator_PromoEtypee belrator_promoetype = new Belrator_PromoEtypee();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PromoEtype(DbName, xiwamaxtime).Tables[0];
                    belrator_promoetype.Belrator_PromoEtype = new List<Belrator_PromoEtype>();
                    belrator_promoetype.Belrator_PromoEtype.AddRange(SetGetList<Belrator_PromoEtype>(dataTable12));
                    return belrator_promoetype;
                case "Belrator_PromoPtype":
                    Belrator_PromoPtypee belrator_promoptype = new Belrator_PromoPtypee();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PromoPtype(DbName, xiwamaxtime).Tables[0];
                    belrator_promoptype.Belrator_PromoPtype = new List<Belrator_PromoPtype>();
                    belrator_promoptype.Belrator_PromoPtype.AddRange(SetGetList<Belrator_PromoPtype>(dataTable12));
                    return belrator_promoptype;
                case "Belrator_PromoRule":
                    Belrator_PromoRulee lode1 = new Belrator_PromoRulee();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PromoRule(DbName, xiwamaxtime).Tables[0];
                    lode1.Belrator_PromoRule = new List<Belrator_PromoRule>();
                    lode1.Belrator_PromoRule.AddRange(SetGetList<Belrator_PromoRule>(dataTable12));
                    return lode1;
                case "Belrator_PromoRule_list":
                    Belrator_PromoRule_listt belrator_promorule_list = new Belrator_PromoRule_listt();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PromoRule_list(DbName, xiwamaxtime).Tables[0];
                    belrator_promorule_list.Belrator_PromoRule_list = new List<Belrator_PromoRule_list>();
                    belrator_promorule_list.Belrator_PromoRule_list.AddRange(SetGetList<Belrator_PromoRule_list>(dataTable12));
                    return belrator_promorule_list;
                case "Belrator_PromoStock":
                    Belrator_PromoStockk belrator_promostock = new Belrator_PromoStockk();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PromoStock(DbName, xiwamaxtime).Tables[0];
                    belrator_promostock.Belrator_PromoStock = new List<Belrator_PromoStock>();
                    belrator_promostock.Belrator_PromoStock.AddRange(SetGetList<Belrator_PromoStock>(dataTable12));
                    return belrator_promostock;
                case "Belrator_CustomerSetType":
                    Belrator_CustomerSetTypee belrator_customersettype = new Belrator_CustomerSetTypee();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_CustomerSetType(DbName, xiwamaxtime).Tables[0];
                    belrator_customersettype.Belrator_CustomerSetType = new List<Belrator_CustomerSetType>();
                    belrator_customersettype.Belrator_CustomerSetType.AddRange(SetGetList<Belrator_CustomerSetType>(dataTable12));
                    return belrator_customersettype;
                case "Belrator_CustomerUnionType":
                    Belrator_CustomerUnionTypee belrator_customerunionType = new Belrator_CustomerUnionTypee();
                    dataTable12 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_CustomerUnionType(DbName, xiwamaxtime).Tables[0];
                    belrator_customerunionType.Belrator_CustomerUnionType = new List<Belrator_CustomerUnionType>();
                    belrator_customerunionType.Belrator_CustomerUnionType.AddRange(SetGetList<Belrator_CustomerUnionType>(dataTable12));
                    return belrator_customerunionType;
                // The wrapper class name starts in lower case, but its property, and so its key,
                // is Belrator_EmBaiCusPlan, matching the request key. The same holds for the _list
                // case and for the cases through Belrator_UserRight.
                case "Belrator_EmBaiCusPlan":
                    belrator_emBaiCusPlann belrator_embaicusplanobj = new belrator_emBaiCusPlann();
                    dataTable5 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_EmBaiCusPlan(DbName, xiwamaxtime).Tables[0];
                    belrator_embaicusplanobj.Belrator_EmBaiCusPlan = new List<Belrator_EmBaiCusPlan>();
                    belrator_embaicusplanobj.Belrator_EmBaiCusPlan.AddRange(SetGetList<Belrator_EmBaiCusPlan>(dataTable5));
                    return belrator_embaicusplanobj;
                case "Belrator_EmBaiCusPlan_list":
                    belrator_emBaiCusPlan_listt belrator_embaicusplanlistobj = new belrator_emBaiCusPlan_listt();
                    dataTable5 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_EmBaiCusPlan_list(DbName, xiwamaxtime).Tables[0];
                    belrator_embaicusplanlistobj.Belrator_EmBaiCusPlan_list = new List<Belrator_EmBaiCusPlan_list>();
                    belrator_embaicusplanlistobj.Belrator_EmBaiCusPlan_list.AddRange(SetGetList<Belrator_EmBaiCusPlan_list>(dataTable5));
                    return belrator_embaicusplanlistobj;
                case "Belrator_PtypeClass":
                    Belrator_PtypeClasss belrator_ptypeClasss = new Belrator_PtypeClasss();
                    dataTable5 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PtypeClass(DbName, xiwamaxtime).Tables[0];
                    belrator_ptypeClasss.Belrator_PtypeClass = new List<Belrator_PtypeClass>();
                    belrator_ptypeClasss.Belrator_PtypeClass.AddRange(SetGetList<Belrator_PtypeClass>(dataTable5));
                    return belrator_ptypeClasss;
                case "Belrator_PtypeCollection":
                    Belrator_PtypeCollectionn belrator_PtypeCollection = new Belrator_PtypeCollectionn();
                    dataTable5 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PtypeCollection(DbName, xiwamaxtime).Tables[0];
                    belrator_PtypeCollection.Belrator_PtypeCollection = new List<Belrator_PtypeCollection>();
                    belrator_PtypeCollection.Belrator_PtypeCollection.AddRange(SetGetList<Belrator_PtypeCollection>(dataTable5));
                    return belrator_PtypeCollection;
                case "Belrator_UserRight":
                    Belrator_UserRightt belrator_userright = new Belrator_UserRightt();
                    dataTable5 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_UserRight(DbName, xiwamaxtime).Tables[0];
                    belrator_userright.Belrator_UserRight = new List<Belrator_UserRight>();
                    belrator_userright.Belrator_UserRight.AddRange(SetGetList<Belrator_UserRight>(dataTable5));
                    return belrator_userright;
                case "Belrator_Latitude":
                    Belrator_Latitudee belrator_latitudeobj = new Belrator_Latitudee();
                    // From Latitude through PTypeBarCode, each case uses the editionname
                    // constructor, filters by xiwamaxnumber and uses the returned table directly,
                    // without Tables[0].
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_Belrator_Latitude(DbName, xiwamaxnumber);
                    belrator_latitudeobj.Belrator_Latitude = new List<Belrator_Latitude>();
                    belrator_latitudeobj.Belrator_Latitude.AddRange(SetGetList<Belrator_Latitude>(dataTable1));
                    return belrator_latitudeobj;
                case "employee":
                    EmployeeResult ralmevel_employee = new EmployeeResult();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_employee(DbName, xiwamaxnumber);
                    ralmevel_employee.Employee = new List<Employee>();
                    ralmevel_employee.Employee.AddRange(SetGetList<Employee>(dataTable1));
                    return ralmevel_employee;
                case "Stock":
                    // Key casing here does not follow the request key: "Stock" fills the
                    // lower-case key stock.
                    Stocks ralmevel_limit1 = new Stocks();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_Stock(DbName, xiwamaxnumber);
                    ralmevel_limit1.stock = new List<Stock>();
                    ralmevel_limit1.stock.AddRange(SetGetList<Stock>(dataTable1));
                    return ralmevel_limit1;
                case "BType":
                    Btypes rc = new Btypes();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_BType(DbName, xiwamaxnumber);
                    rc.btype = new List<BType>();
                    rc.btype.AddRange(SetGetList<BType>(dataTable1));
                    return rc;
                case "PType":
                    PTypes ralmevel_ptype = new PTypes();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_PType(DbName, xiwamaxnumber);
                    ralmevel_ptype.PType = new List<PType>();
                    ralmevel_ptype.PType.AddRange(SetGetList<PType>(dataTable1));
                    return ralmevel_ptype;
                case "Department":
                    DepartmentResult ralmevel_department = new DepartmentResult();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_Department(DbName, xiwamaxnumber);
                    ralmevel_department.Department = new List<Department>();
                    ralmevel_department.Department.AddRange(SetGetList<Department>(dataTable1));
                    return ralmevel_department;
                case "SType":
                    STypee ralmevel_styep = new STypee();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_SType(DbName, xiwamaxnumber);
                    ralmevel_styep.SType = new List<SType>();
                    ralmevel_styep.SType.AddRange(SetGetList<SType>(dataTable1));
                    return ralmevel_styep;
                case "PTypeUnit":
                    PTypeUnitt ralmevel_ptypeunit = new PTypeUnitt();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_PTypeUnit(DbName, xiwamaxnumber);
                    ralmevel_ptypeunit.PTypeUnit = new List<PTypeUnit>();
                    ralmevel_ptypeunit.PTypeUnit.AddRange(SetGetList<PTypeUnit>(dataTable1));
                    return ralmevel_ptypeunit;
                case "PTypeBarCode":
                    PTypeBarCodee ralmevel_ptypebarcode = new PTypeBarCodee();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_PTypeBarCode(DbName, xiwamaxnumber);
                    ralmevel_ptypebarcode.PTypeBarCode = new List<PTypeBarCode>();
                    ralmevel_ptypebarcode.PTypeBarCode.AddRange(SetGetList<PTypeBarCode>(dataTable1));
                    return ralmevel_ptypebarcode;
                case "Units":
                    unitts ralmevel_units = new unitts();
                    // Units breaks the surrounding pattern: default constructor, xiwamaxtime and
                    // Tables[0]. The rows are Model.Belrator_Units, but the key is just Units.
                    dataTable6 = new UpdateRalmevelCYDatabaseDAL().get_Unit(DbName, xiwamaxtime).Tables[0];
                    ralmevel_units.Units = new List<Belrator_Units>();
                    ralmevel_units.Units.AddRange(SetGetList<Belrator_Units>(dataTable6));
                    return ralmevel_units;
                case "AType":
                    Atypes ralmevel_atype = new Atypes();
                    // AType through Belrator_VipCardType return to the editionname constructor,
                    // the xiwamaxnumber filter and a table used directly.
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_AType(DbName, xiwamaxnumber);
                    ralmevel_atype.atype = new List<AType>();
                    ralmevel_atype.atype.AddRange(SetGetList<AType>(dataTable1));
                    return ralmevel_atype;
                case "FeiYong":
                    friyong ralmevel_feiyong = new friyong();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_Feiyong(DbName, xiwamaxnumber);
                    ralmevel_feiyong.FeiYong = new List<Feiyong>();
                    ralmevel_feiyong.FeiYong.AddRange(SetGetList<Feiyong>(dataTable1));
                    return ralmevel_feiyong;
                case "Belrator_VipCardInfo":
                    Belrator_VipCardInfoo ralmevel_vipcardtype = new Belrator_VipCardInfoo();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_Belrator_VipCardInfo(DbName, xiwamaxnumber);
                    ralmevel_vipcardtype.Belrator_VipCardInfo = new List<Belrator_VipCardInfo>();
                    ralmevel_vipcardtype.Belrator_VipCardInfo.AddRange(SetGetList<Belrator_VipCardInfo>(dataTable1));
                    return ralmevel_vipcardtype;
                case "Belrator_VipCardType":
                    Belrator_VipCardTypee ralmevel_vipcardinfo = new Belrator_VipCardTypee();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).get_Belrator_VipCardType(DbName, xiwamaxnumber);
                    ralmevel_vipcardinfo.Belrator_VipCardType = new List<Belrator_VipCardType>();
                    ralmevel_vipcardinfo.Belrator_VipCardType.AddRange(SetGetList<Belrator_VipCardType>(dataTable1));
                    return ralmevel_vipcardinfo;
                case "Size":
                    Sizee xc = new Sizee();
                    // The four size and color cases call the basic-information DAL methods with
                    // editionname alone, so neither xiwamaxtime nor xiwamaxnumber can affect what
                    // they return.
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).getbasicsizeinformation(DbName, editionname);
                    xc.SIZE = new List<SIZE>();
                    xc.SIZE.AddRange(SetGetList<SIZE>(dataTable1));
                    return xc;
                case "color":
                    Colorr kk = new Colorr();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).getbasiccolorinformation(DbName, editionname);
                    kk.Color = new List<Color>();
                    kk.Color.AddRange(SetGetList<Color>(dataTable1));
                    return kk;
                case "sizegroup":
                    sizegroupp tt = new sizegroupp();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).getbasicsizegroupsinformation(DbName, editionname);
                    tt.sizegroup = new List<SizeGroup>();
                    tt.sizegroup.AddRange(SetGetList<SizeGroup>(dataTable1));
                    return tt;
                case "SizeGroupRelation":
                    SizeGroupRelationn vv = new SizeGroupRelationn();
                    dataTable1 = new UpdateRalmevelCYDatabaseDAL(editionname).getbasicsizegrouprelationinformation(DbName, editionname);
                    vv.SizeGroupRelation = new List<SizeGroupRelation>();
                    vv.SizeGroupRelation.AddRange(SetGetList<SizeGroupRelation>(dataTable1));
                    return vv;
                case "belrator_httpbillindex":
                    httpbillindex ralmevel_httpbillindex = new httpbillindex();
                    // This call's result is used as a DataTable directly, unlike the _list case
                    // below, which takes Tables[0] from a DataSet; both use the default
                    // constructor and xiwamaxtime.
                    dataTable9 = new UpdateRalmevelCYDatabaseDAL().get_belrator_httpbillindex(DbName, xiwamaxtime);
                    ralmevel_httpbillindex.Belrator_Httpbillindex = new List<Belrator_Httpbillindex>();
                    ralmevel_httpbillindex.Belrator_Httpbillindex.AddRange(SetGetList<Belrator_Httpbillindex>(dataTable9));
                    return ralmevel_httpbillindex;
                case "belrator_httpbillindex_list":
                    httpbillindexlist ralmevel_httpbillindexlist = new httpbillindexlist();
                    dataTable9 = new UpdateRalmevelCYDatabaseDAL().get_belrator_httpbillindex_list(DbName, xiwamaxtime).Tables[0];
                    ralmevel_httpbillindexlist.Belrator_Httpbillindex_list = new List<Belrator_Httpbillindex_list>();
                    ralmevel_httpbillindexlist.Belrator_Httpbillindex_list.AddRange(SetGetList<Belrator_Httpbillindex_list>(dataTable9));
                    return ralmevel_httpbillindexlist;
                case "Belrator_PtypeImage":
                    PtypeImage ralmevel_ptypeimage = new PtypeImage();
                    // This result is also used directly as a table, with the default constructor
                    // and xiwamaxtime. The key Belrator_PtypeImage keeps the prefix that the
                    // wrapper class name PtypeImage drops.
                    dataTable4 = new UpdateRalmevelCYDatabaseDAL().get_Belrator_PtypeImage(DbName, xiwamaxtime);
                    ralmevel_ptypeimage.Belrator_PtypeImage = new List<Model.Belrator_PtypeImage>();
                    ralmevel_ptypeimage.Belrator_PtypeImage.AddRange(SetGetList<Model.Belrator_PtypeImage>(dataTable4));
                    return ralmevel_ptypeimage;
                // An unmatched key is not reported as an error. The caller gets the empty
                // DataTable from the return below instead of a wrapper, and that difference in
                // type is the only sign that the key was unknown.
                default:
                    break;
            }
            return dataTable;
        }

        /// <summary>
        /// Wrapper classes for GetRalmevelCYDatabase. Each one holds a single list whose property
        /// name is the key in the serialized payload, so renaming a property changes what devices
        /// receive.
        /// </summary>
        public class Stocks
        {
            /// <summary>
            /// Holds Model.Stock rows; like every wrapper here, its list stays null until the
            /// building case assigns it, so code that creates one directly must assign the list
            /// before adding to it.
            /// </summary>
            public List<Model.Stock> stock { get; set; }
        }

        public class DepartmentResult
        {
            /// <summary>
            /// Built by the "Department" case; the key Department matches both the request key and
            /// the model type name.
            /// </summary>
            public List<Model.Department> Department { get; set; }
        }

        public class Atypes
        {
            /// <summary>
            /// Built by the "AType" case and keyed atype in lower case.
            /// </summary>
            public List<Model.AType> atype { get; set; }
        }

        public class friyong
        {
            /// <summary>
            /// Built by "FeiYong"; the key FeiYong keeps the capital Y even though the model type
            /// is Model.Feiyong.
            /// </summary>
            public List<Model.Feiyong> FeiYong { get; set; }
        }

        public class Btypes
        {
            /// <summary>
            /// Built by "BType"; its Model.BType rows sit under the lower-case key btype.
            /// </summary>
            public List<Model.BType> btype { get; set; }
        }

        public class EmployeeResult
        {
            /// <summary>
            /// Built by the lower-case "employee" request, but keyed Employee with a capital E.
            /// </summary>
            public List<Model.Employee> Employee { get; set; }
        }

        public class Belrator_AutoSignSett
        {
            /// <summary>
            /// Each wrapper from here to Belrator_PromoStockk uses a key identical to the request
            /// key that builds it.
            /// </summary>
            public List<Model.Belrator_AutoSignSet> Belrator_AutoSignSet { get; set; }
        }

        public class Belrator_PromoEtypee
        {
            public List<Model.Belrator_PromoEtype> Belrator_PromoEtype { get; set; }
        }

        public class Belrator_PromoPtypee
        {
            public List<Model.Belrator_PromoPtype> Belrator_PromoPtype { get; set; }
        }

        public class Belrator_CustomerSetTypee
        {
            public List<Model.Belrator_CustomerSetType> Belrator_CustomerSetType { get; set; }
        }

        public class Belrator_PromoBtypee
        {
            public List<Model.Belrator_PromoBtype> Belrator_PromoBtype { get; set; }
        }

        public class Belrator_PromoRulee
        {
            public List<Model.Belrator_PromoRule> Belrator_PromoRule { get; set; }
        }

        public class Belrator_PtypeClasss
        {
            public List<Model.Belrator_PtypeClass> Belrator_PtypeClass { get; set; }
        }

        public class Belrator_PtypeCollectionn
        {
            public List<Model.Belrator_PtypeCollection> Belrator_PtypeCollection { get; set; }
        }

        public class Belrator_PromoRule_listt
        {
            /// <summary>
            /// The key keeps its _list suffix, so Belrator_PromoRule and Belrator_PromoRule_list
            /// appear as two separate keys.
            /// </summary>
            public List<Model.Belrator_PromoRule_list> Belrator_PromoRule_list { get; set; }
        }

        public class Belrator_PromoStockk
        {
            public List<Model.Belrator_PromoStock> Belrator_PromoStock { get; set; }
        }

        public class Belrator_BtypeLode
        {
            public List<Model.Belrator_BtypeLode> BelratorBtypeLode { get; set; }
        }

        public class Belrator_BtypeCusLode
        {
            public List<Model.Belrator_BtypeCusLode> BelratorBtypeCusLode { get; set; }
        }

        public class Belrator_CustomerUnionTypee
        {
            public List<Model.Belrator_CustomerUnionType> Belrator_CustomerUnionType { get; set; }
        }

        public class Belrator_VipCardTypee
        {
            public List<Model.Belrator_VipCardType> Belrator_VipCardType { get; set; }
        }

        public class unitts
        {
            public List<Model.Belrator_Units> Units { get; set; }
        }

        public class PTypes
        {
            /// <summary>
            /// Built by "PType"; the key, the request key and the model type all share the spelling
            /// PType.
            /// </summary>
            public List<Model.PType> PType { get; set; }
        }

        public class PTypeUnitt
        {
            /// <summary>
            /// Built by "PTypeUnit", with a key of the same spelling.
            /// </summary>
            public List<Model.PTypeUnit> PTypeUnit { get; set; }
        }

        /// <summary>
        /// PTypePricee is not built by any case of GetRalmevelCYDatabase.
        /// </summary>
        public class PTypePricee
        {
            public List<Model.PTypePrice> PTypePrice { get; set; }
        }

        public class PTypeBarCodee
        {
            /// <summary>
            /// Built by "PTypeBarCode", with a key of the same spelling.
            /// </summary>
            public List<Model.PTypeBarCode> PTypeBarCode { get; set; }
        }

        public class Users
        {
            public List<Model.Belrator_UserLimit> Belrator_UserLimit { get; set; }
        }

        public class Belrator_DealersUserr
        {
            /// <summary>
            /// Built by "Belrator_DealersUser", one of the cases that pass editionname to its DAL
            /// method.
            /// </summary>
            public List<Model.Belrator_DealersUser> Belrator_DealersUser { get; set; }
        }

        public class Belrator_DealersUserlimitt
        {
            public List<Model.Belrator_DealersUserlimit> Belrator_DealersUserlimit { get; set; }
        }

        public class Belrator_Userr
        {
            /// <summary>
            /// Built by "Belrator_User", and keyed Belrator_User.
            /// </summary>
            public List<Model.Belrator_User> Belrator_User { get; set; }
        }

        public class Belrator_UserRightt
        {
            /// <summary>
            /// Built by "Belrator_UserRight", and keyed the same way.
            /// </summary>
            public List<Model.Belrator_UserRight> Belrator_UserRight { get; set; }
        }

        public class STypee
        {
            /// <summary>
            /// Built by "SType", and keyed SType.
            /// </summary>
            public List<Model.SType> SType { get; set; }
        }

        public class Belrator_VipCardInfoo
        {
            public List<Model.Belrator_VipCardInfo> Belrator_VipCardInfo { get; set; }
        }

        public class httpbillindex
        {
            public List<Model.Belrator_Httpbillindex> Belrator_Httpbillindex { get; set; }
        }

        public class PtypeImage
        {
            public List<Model.Belrator_PtypeImage> Belrator_PtypeImage { get; set; }
        }

        public class Belrator_Latitudee
        {
            /// <summary>
            /// Built by "Belrator_Latitude", the first case that uses the editionname constructor
            /// together with xiwamaxnumber.
            /// </summary>
            public List<Model.Belrator_Latitude> Belrator_Latitude { get; set; }
        }

        public class Belrator_UserPriceLimitt
        {
            /// <summary>
            /// Built by "Belrator_UserPriceLimit", and keyed the same way.
            /// </summary>
            public List<Model.Belrator_UserPriceLimit> Belrator_UserPriceLimit { get; set; }
        }

        public class httpbillindexlist
        {
            /// <summary>
            /// Built by "belrator_httpbillindex_list", whose request key starts in lower case while
            /// this key starts with Belrator_.
            /// </summary>
            public List<Model.Belrator_Httpbillindex_list> Belrator_Httpbillindex_list { get; set; }
        }

        /// <summary>
        /// sysdata is shared by two cases, so both produce the key belrator_sysdata, starting with
        /// a lower-case t.
        /// </summary>
        public class sysdata
        {
            public List<Model.Belrator_SysData> belrator_sysdata { get; set; }
        }

        public class Dealerssysdata
        {
            public List<Model.Belrator_DealersSysData> belrator_Dealerssysdata { get; set; }
        }

        /// <summary>
        /// belrator_httpbillindexx and belrator_httpbillindex_listt use the key spelling
        /// "HttpBillindex". The classes returned for those tables are httpbillindex and
        /// httpbillindexlist, which use "Httpbillindex".
        /// </summary>
        public class belrator_httpbillindexx
        {
            public List<Model.Belrator_Httpbillindex> Belrator_HttpBillindex { get; set; }
        }

        public class belrator_httpbillindex_listt
        {
            public List<Model.Belrator_Httpbillindex_list> Belrator_HttpBillindex_list { get; set; }
        }

        public class belrator_emBaiCusPlann
        {
            public List<Model.Belrator_EmBaiCusPlan> Belrator_EmBaiCusPlan { get; set; }
        }

        public class belrator_emBaiCusPlan_listt
        {
            public List<Model.Belrator_EmBaiCusPlan_list> Belrator_EmBaiCusPlan_list { get; set; }
        }

        public class goodsstockss
        {
            /// <summary>
            /// Built by the lower-case "goodsstocks" request, but keyed GoodsStocks.
            /// </summary>
            public List<Model.GoodsStocks> GoodsStocks { get; set; }
        }

        public class ralmevel_brightt
        {
            /// <summary>
            /// Each rights wrapper from here on is built by one case whose request key ends in
            /// "right"; the ralmevel_ class prefix appears in no key.
            /// </summary>
            public List<Model.Belrator_BRight> Belrator_BRight { get; set; }
        }

        public class ralmevel_erightt
        {
            public List<Model.Belrator_ERight> Belrator_ERight { get; set; }
        }

        public class ralmevel_prightt
        {
            public List<Model.Belrator_PRight> Belrator_PRight { get; set; }
        }

        public class ralmevel_Dprightt
        {
            public List<Model.Belrator_DealersPRight> Belrator_DealersPRight { get; set; }
        }

        public class ralmevel_krightt
        {
            public List<Model.Belrator_KRight> Belrator_KRight { get; set; }
        }

        public class ralmevel_Dealersarightt
        {
            public List<Model.Belrator_DealersARight> Belrator_DealersARight { get; set; }
        }

        public class ralmevel_arightt
        {
            public List<Model.Belrator_ARight> Belrator_ARight { get; set; }
        }

        public class ralmevel_Dealerssrightt
        {
            public List<Model.Belrator_DealersSRight> Belrator_DealersSRight { get; set; }
        }

        public class ralmevel_srightt
        {
            public List<Model.Belrator_SRight> Belrator_SRight { get; set; }
        }

        public class Sizee
        {
            /// <summary>
            /// The key and the model type are both upper-case SIZE, while the request key is
            /// "Size".
            /// </summary>
            public List<Model.SIZE> SIZE { get; set; }
        }

        public class Colorr
        {
            /// <summary>
            /// The key Color is capitalised, although its request key "color" is not.
            /// </summary>
            public List<Model.Color> Color { get; set; }
        }

        public class sizegroupp
        {
            /// <summary>
            /// Lower-case sizegroup is both the request key and the key, and it holds
            /// Model.SizeGroup rows.
            /// </summary>
            public List<Model.SizeGroup> sizegroup { get; set; }
        }

        public class SizeGroupRelationn
        {
            /// <summary>
            /// SizeGroupRelation is spelled the same way as the request key, the key and the model
            /// type.
            /// </summary>
            public List<Model.SizeGroupRelation> SizeGroupRelation { get; set; }
        }
    }
}
