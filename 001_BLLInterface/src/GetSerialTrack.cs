/*
 * Serial-number queries for a mobile client. Each public method picks a version-specific
 * BasePhoneInterface from EditionName, runs the matching query, and turns the rows of the returned
 * DataTable into either one delimited string or a list of string-only records. Column names and
 * the separator come from LayoutManager.GetLanguageKey lookups, so the query output must use the
 * same names. The methods share no state, and none needs to be called before another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace BLL.Interface
{
    public class GetSerialTrack
    {
        /// <summary>
        /// One bill in a serial's history, built only by GetSerialTrackOnLine. Each value is the
        /// ToString of a cell, so a null database value becomes an empty string.
        /// </summary>
        public class SerialTrack
        {
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BFullName { get; set; }

            public string BillDate { get; set; }

            public string BillName { get; set; }

            /// <summary>
            /// 仓库KtypeId
            /// </summary>
            public string KTypeId { get; set; }

            /// <summary>
            /// 所属门店
            /// </summary>
            public string SFullName { get; set; }

            /// <summary>
            /// 产品名称
            /// </summary>
            public string PFullName { get; set; }
        }

        /// <summary>
        /// One serial in stock, filled by GetSerialStock. Every property is a string copied from a
        /// DataTable cell.
        /// </summary>
        public class SerialStock
        {
            /// <summary>
            /// 供应商
            /// </summary>
            public string BFullName { get; set; }

            public string Serial { get; set; }
            public string PUserCode { get; set; }
            public string PFullName { get; set; }
            public string State { get; set; }
            public string SFullName { get; set; }
            public string InKtypeTime { get; set; }
            public string Comment { get; set; }
            public string SSFullName { get; set; }
        }

        /// <summary>
        /// One match returned by GetSerial: the serial with its KTypeID_ and PTypeID_ cell values.
        /// </summary>
        public class Serials
        {
            public string KTypeID_ { get; set; }
            public string PTypeID_ { get; set; }

            public string Serial { get; set; }
        }

        /// <summary>
        /// Builds a single string with each row's serial followed by the separator from key 8133.
        /// For example, rows "A" and "B" with separator S give "ASBS". With no rows the result is
        /// an empty string.
        /// </summary>
        public string GetSerialBill(string DbName, string EditionName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            string str = "";
            DataTable dt = new DataTable();
            // If the edition's bill-type lookup gives an empty string, the raw BillType is passed
            // to the query unchanged.
            string Stype2 = DBUtility.Billtype.GetBillTypeid(BillType, EditionName);
            if (Stype2.ToString() == "")
            {
                Stype2 = BillType;
            }
            dt = bll.GetSerialBill(DbName, STypeID_, BillNumberId, Stype2, IsBusiness, PtypeId);
            int i = dt.Rows.Count;

            // When the query returns more than 15000 rows, the result also starts with one
            // separator before the first serial.
            if (i > 15000)
            {
                str = LayoutManager.GetLanguageKey(8133);
            }
            for (int f = 0; f < i; f++)
            {
                // Indexing by column name throws if the table has no column under key 4837.
                str = str + dt.Rows[f][LayoutManager.GetLanguageKey(4837)].ToString() + LayoutManager.GetLanguageKey(8133);
            }
            return str;
        }

        /// <summary>
        /// 根据序列号，查询出该序列号的所有跟产品序列号产品的各个单据信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="PTypeSerial"></param>
        /// <returns></returns>
        public List<SerialTrack> GetSerialTrackOnLine(string DbName, string EditionName, string STypeID_, string PTypeSerial)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<SerialTrack> serialTrackList = new List<SerialTrack>();
            DataTable dt = new DataTable();
            // The query result is used as returned, and the list keeps the table's row order. An
            // empty table gives an empty list, not null.
            dt = bll.GetSerialTrackOnLine(DbName, STypeID_, PTypeSerial);
            int icount = dt.Rows.Count;
            for (int i = 0; i < icount; i++)
            {
                // Keys 8136, 8155, 6817 and 6855 must all be columns in the query result, or the
                // row lookup throws. Key 6817 fills KTypeId here but SFullName in GetSerialStock.
                serialTrackList.Add(new SerialTrack
                {
                    BillDate = dt.Rows[i][LayoutManager.GetLanguageKey(898)].ToString(),
                    BillName = dt.Rows[i][LayoutManager.GetLanguageKey(5604)].ToString(),
                    BFullName = dt.Rows[i][LayoutManager.GetLanguageKey(8136)].ToString(),
                    SFullName = dt.Rows[i][LayoutManager.GetLanguageKey(8155)].ToString(),
                    KTypeId = dt.Rows[i][LayoutManager.GetLanguageKey(6817)].ToString(),
                    PFullName = dt.Rows[i][LayoutManager.GetLanguageKey(6855)].ToString(),
                });
            }
            return serialTrackList;
        }

        /// <summary>
        /// 根据序列号，仓库，产品编码查出在库信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="PtypeId"></param>
        /// <returns></returns>
        public List<SerialStock> GetSerialStock(string DbName, string EditionName, string STypeID_, string KtypeId, string PtypeId)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<SerialStock> serialStockList = new List<SerialStock>();
            DataTable dt = new DataTable();
            dt = bll.GetSerialStock(DbName, STypeID_, KtypeId, PtypeId);
            int icount = dt.Rows.Count;
            // The column under key 8170 is added when the edition's query does not return it.
            // Without this, the lookup for InKtypeTime below would throw. An added column holds
            // DBNull in every row, so InKtypeTime becomes an empty string.
            if (!dt.Columns.Contains(LayoutManager.GetLanguageKey(8170)))
            {
                dt.Columns.Add(LayoutManager.GetLanguageKey(8170), typeof(System.String));
            }
            for (int i = 0; i < icount; i++)
            {
                // Unlike key 8170, the other eight keys are not checked, so each must already be a
                // column in the query result.
                serialStockList.Add(new SerialStock
                {
                    Serial = dt.Rows[i][LayoutManager.GetLanguageKey(4837)].ToString(),
                    PUserCode = dt.Rows[i][LayoutManager.GetLanguageKey(6836)].ToString(),
                    PFullName = dt.Rows[i][LayoutManager.GetLanguageKey(6855)].ToString(),
                    State = dt.Rows[i][LayoutManager.GetLanguageKey(8191)].ToString(),
                    SFullName = dt.Rows[i][LayoutManager.GetLanguageKey(6817)].ToString(),
                    BFullName = dt.Rows[i][LayoutManager.GetLanguageKey(8136)].ToString(),
                    InKtypeTime = dt.Rows[i][LayoutManager.GetLanguageKey(8170)].ToString(),
                    Comment = dt.Rows[i][LayoutManager.GetLanguageKey(8202)].ToString(),
                    SSFullName = dt.Rows[i][LayoutManager.GetLanguageKey(2927)].ToString()
                });
            }
            return serialStockList;
        }

        /// <summary>
        /// 根据条件获取出满足的串号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public List<Serials> GetSerial(string DbName, string EditionName, string STypeID_, string KtypeId, string Serial)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<Serials> serialList = new List<Serials>();
            DataTable dt = new DataTable();
            dt = bll.GetSerial(DbName, STypeID_, KtypeId, Serial);
            int icount = dt.Rows.Count;
            // Each row gives one Serials entry in table order. Keys 5206, 5521 and 4837 must be
            // columns in the result, or the lookup throws.
            for (int i = 0; i < icount; i++)
            {
                serialList.Add(new Serials
                {
                    KTypeID_ = dt.Rows[i][LayoutManager.GetLanguageKey(5206)].ToString(),
                    PTypeID_ = dt.Rows[i][LayoutManager.GetLanguageKey(5521)].ToString(),
                    Serial = dt.Rows[i][LayoutManager.GetLanguageKey(4837)].ToString()
                });
            }
            return serialList;
        }
    }
}
