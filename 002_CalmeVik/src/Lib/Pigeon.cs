using System;
using System.Data;

// What PegionDatacs (the SQL-trace handler) uses: the traced event, the push client, and the queries behind its
// pushes and its copies into the inventory module. The trace feed, the push server and those queries are not part
// of this source: their members say so when called.

namespace MyCode
{
    /// <summary>One traced SQL statement: its database, event class and text.</summary>
    public class TraceData
    {
        public string DatabaseName { get; set; }
        public string EventClass { get; set; }
        public string TextData { get; set; }
    }

    public class TraceEventArgs : EventArgs
    {
        public TraceData EventTraceData { get; set; }
    }
}

namespace XgPushDemo
{
    /// <summary>Sends a push to one device (its client id), with a title and a text.</summary>
    public class PushHelper
    {
        private readonly string cid, title, content;

        public PushHelper(string cid, string title, string content) { this.cid = cid; this.title = title; this.content = content; }

        public object DemoPushSingleAccount(string pageKind, string dbName, string editionName, string isBusiness, string billType, string billTypeID,
            string billNumberID, string bTypeID, string billTypeName, string account, string title, string content)
        {
            throw new Support.HiddenLiteralException("The push server that PushHelper sends to (device " + cid + ", \"" + this.title + "\": \"" + this.content + "\") is not part of this source.");
        }
    }
}

namespace WlgjDAL
{
    /// <summary>The bills, approvers and devices that PegionDatacs pushes to.</summary>
    public class Pigeon
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The query of Pigeon." + name + " is not part of this source."); }

        public DataTable GetOrderBillInfo(string editionName) { throw Hidden("GetOrderBillInfo"); }
        public DataTable GetOURBillInfo(string editionName) { throw Hidden("GetOURBillInfo"); }
        public DataTable GetBillInfo(string editionName) { throw Hidden("GetBillInfo"); }
        public DataTable GetBillIfTui(string fuJianLX, string billTypeID) { throw Hidden("GetBillIfTui"); }
        public DataTable GetBillPigeonByid(string userID) { throw Hidden("GetBillPigeonByid"); }
        public DataTable GetShenHe(string editionName, string fuJianLX) { throw Hidden("GetShenHe"); }
        public DataTable GetPigeonByid(string eTypeID) { throw Hidden("GetPigeonByid"); }
        public DataTable GetShenHeName(string editionName, string userAreaName) { throw Hidden("GetShenHeName"); }
        public DataTable GetZhiDanrenId(string editionName, string usingCity) { throw Hidden("GetZhiDanrenId"); }
        public DataTable GetBillState(string editionName, string usingCity, string userAreaName) { throw Hidden("GetBillState"); }
    }

    /// <summary>The product types, warehouses and staff that PegionDatacs copies into the inventory module.</summary>
    public class Belrator_PType
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The SQL of Belrator_PType." + name + " is not part of this source."); }

        public DataTable GetInsertData(string editionName) { throw Hidden("GetInsertData"); }
        public string InsertStrsql(string editionName, DataTable table) { throw Hidden("InsertStrsql"); }
        public DataTable GetInsertStockData(string editionName) { throw Hidden("GetInsertStockData"); }
        public string InsertStockStrsql(string editionName, DataTable table) { throw Hidden("InsertStockStrsql"); }
        public DataTable GetInsertAtypeData(string editionName) { throw Hidden("GetInsertAtypeData"); }
        public string InsertAtypeStrsql(string editionName, DataTable table) { throw Hidden("InsertAtypeStrsql"); }
    }

    /// <summary>The supplier and customer classes that PegionDatacs copies into the inventory module.</summary>
    public class Belrator_BtypeLode
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The SQL of Belrator_BtypeLode." + name + " is not part of this source."); }

        public DataTable GetInsertData(string editionName) { throw Hidden("GetInsertData"); }
        public string InsertStrsql(string editionName, DataTable table) { throw Hidden("InsertStrsql"); }
    }
}
