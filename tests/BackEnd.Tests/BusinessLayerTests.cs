using System;
using System.IO;
using DBUtility;
using Xunit;

namespace BackEnd.Tests
{
    public class BusinessLayerTests
    {
        // 004 creates BLL.Interface.Plan, which hands each call on to 003's Plan over the phone's SQLite database.
        [Fact]
        public void PlanIsAddedUpdatedAndReadBackThroughTheBusinessLayer()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            string db = "Data Source=" + file;
            try
            {
                SQLiteHelper.ExecuteNonQuery(db, "create table Plan (Nub integer primary key, rwmc text, cplx text, rwkssj text, rwjssj text, rwfzr text, xmlx text, rwzt text, ly text, sfzy text, xb text, jd text, wd text, gt text, dy text, fw text)");
                var plan = new BLL.Interface.Plan();
                Assert.Equal(1, plan.Add(db, new Model.Plan { rwmc = "Visit O'Neil", rwfzr = "张三" }));
                int nub = plan.GetMaxId(db) - 1;
                Assert.True(plan.Exists(db, nub));
                Model.Plan read = plan.GetModel(db, nub);
                Assert.Equal("Visit O'Neil", read.rwmc);
                read.rwzt = "done";
                Assert.True(plan.Update(db, read));
                Assert.Equal("done", plan.GetModel(db, nub).rwzt);
                Assert.Equal("张三", plan.GetModel(db, nub).rwfzr);
            }
            finally { File.Delete(file); }
        }

        // belrator_cusstock: a bill added through the business layer is found, gives its state back and is deleted, on the SQL Server stand-in.
        [Fact]
        public void CusstockBillIsAddedReadAndDeletedThroughTheBusinessLayer()
        {
            StandIn.EnsureStarted();
            string db = "Cusstock" + Guid.NewGuid().ToString("N");
            DbHelperSQL.ExecuteSql(db, "CREATE TABLE belrator_cusstock (Num int IDENTITY(1,1) PRIMARY KEY, BillNumberID nvarchar(50), state nvarchar(20), cAccID nvarchar(20))");
            var cusstock = new BLL.Interface.belrator_cusstock();
            Assert.Equal(1, cusstock.Add(db, new Model.Belrator_BillIndex { BillNumberID = "B'01", state = "2" }));
            Assert.True(cusstock.Exists(db, "B'01"));
            Assert.Equal("2", cusstock.gETsTATE(db, "B'01"));
            Assert.Equal(1, cusstock.GetRecordCount(db, ""));
            Assert.True(cusstock.Delete(db, "B'01"));
            Assert.False(cusstock.Exists(db, "B'01"));
        }

        // The Pigeon web method looks up the phone's push binding through 003's Pigeon, whose SQL is hidden: it stops there.
        [Fact]
        public void PushBindingIsLookedUpThroughTheDataLayer()
        {
            var e = Assert.Throws<Support.HiddenLiteralException>(() => DAL.InterfaceFactory.CreateBLL().isPidExist("{\"dbName\":\"KQ\"}", DateTime.Now, new Model.Pigeon { PID = "7" }));
            Assert.Contains("StringTable(2654629)", e.Message);
        }

        // GetBillTypesaleName: in the 60 to 66 group the ninth bill name fills the payment-type column like the others.
        [Fact]
        public void PaymentTypeOfTheNinthBillIsFilled()
        {
            var dt = new System.Data.DataTable();
            dt.Columns.Add("BillName");
            dt.Rows.Add("BILL_09");
            new BLL.Interface.GetBTypeAPTotalReport().GetBillTypesaleName("EDITION_60", dt);
            Assert.Equal("TYPE_09", dt.Rows[0]["付款单型态"]);
        }
    }
}
