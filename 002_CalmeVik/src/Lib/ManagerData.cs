// The data classes of the server manager: the SQL Server connection test and set-up (WlgjBLL.Install), the account
// sets (局点/渠道, WlgjDAL.Belrator_zt and SetIntercalate), the system restore and the registration records
// (WlgjBLL.Belrator_Data). Their own tables sit in the database WlgjOracle on the server of DbHelperSQL's strings;
// the install steps run the scripts that the SQLite install file (PubClass.SqliteFileData) holds.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.Net.NetworkInformation;
using Maticsoft.DBUtility;

namespace CalmeVik
{
    /// <summary>A table handed back by SetIntercalate.</summary>
    public class PubReturnExTable
    {
        public DataTable _InfoData = new DataTable();
    }

    static class Db
    {
        public const string Catalog = "WlgjOracle";

        /// <summary>DbHelperSQL's server and login with another database.</summary>
        public static string On(string database)
        {
            string cs = string.IsNullOrEmpty(DbHelperSQL.connectionStringtext) ? DbHelperSQL.connectionString : DbHelperSQL.connectionStringtext;
            return new SqlConnectionStringBuilder(cs) { InitialCatalog = database }.ConnectionString;
        }

        static SqlCommand Command(SqlConnection c, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, c);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public static DataTable Table(string cs, string sql, params object[] args)
        {
            using (SqlConnection c = new SqlConnection(cs))
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(Command(c, sql, args)).Fill(dt);
                return dt;
            }
        }

        public static int Exec(string cs, string sql, params object[] args)
        {
            using (SqlConnection c = new SqlConnection(cs))
            {
                c.Open();
                return Command(c, sql, args).ExecuteNonQuery();
            }
        }

        public static DataTable Lite(string cs, string sql, params object[] args)
        {
            using (SQLiteConnection c = new SQLiteConnection(cs))
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, c);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                DataTable dt = new DataTable();
                new SQLiteDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static bool TableExists(string cs, string table)
        {
            return Convert.ToInt32(Table(cs, "select count(*) from sysobjects where name=@p0", table).Rows[0][0]) > 0;
        }
    }

    /// <summary>The account sets (渠道) of a version and the lists of the add dialog.</summary>
    public class SetIntercalate
    {
        /// <summary>Runs a query on the SQLite file of the versions (PubClass.sqlitedb), which lists the editions.</summary>
        public DataTable GetListData(string sql) { EditionLists(); return Db.Lite(CalmeVik.PubClass.PubClass.sqlitedb, sql); }

        public DataTable GetTypeListData(string sql) { EditionLists(); return Db.Lite(CalmeVik.PubClass.PubClass.sqlitedb, sql); }

        /// <summary>Creates the edition lists where they are missing, as IIS_List is created: Edition_name holds each edition
        /// that the web edition factory (WEBEditionNameManger) creates by its class name, under the type of its family (the
        /// class it comes from below BaseWEBEditionName), and Edition_type those families.</summary>
        static void EditionLists()
        {
            string cs = CalmeVik.PubClass.PubClass.sqlitedb;
            Db.Lite(cs, "create table if not exists Edition_type(CodeDescribe text,belong text)");
            Db.Lite(cs, "create table if not exists Edition_name(Uidentity text,belong text,type text)");
            if (Db.Lite(cs, "select count(*) from Edition_type").Rows[0][0].ToString() != "0") return;
            Type root = typeof(DBUtility.WEBEditionName.BaseWEBEditionName);
            foreach (Type t in root.Assembly.GetTypes().Where(t => t.Namespace == root.Namespace && !t.IsAbstract && !t.IsNested && t.IsSubclassOf(root)).OrderBy(t => t.Name))
            {
                Type family = t;
                while (family.BaseType != root) family = family.BaseType;
                Db.Lite(cs, "insert into Edition_name(Uidentity,belong,type) values(@p0,@p0,@p1)", t.Name, family.Name);
            }
            Db.Lite(cs, "insert into Edition_type(CodeDescribe,belong) select distinct type,type from Edition_name order by type");
        }

        public DataTable sysdatabases(string sql) { return Db.Table(Db.On("master"), sql); }

        public bool UifZTinfo(string ztname, string virtualname)
        {
            return Db.Table(Db.On(Db.Catalog), "select id from Belrator_zt where NumberName=@p0 and VirtualName=@p1", ztname, virtualname).Rows.Count > 0;
        }

        public bool GetezistList(string ztname, string virtualname) { return UifZTinfo(ztname, virtualname); }

        public bool UpdateZTinfo(string virtualname, string id, string ztname, string ztclass, string ztids, string ztname2, string sqldbs)
        {
            return Db.Exec(Db.On(Db.Catalog), "update Belrator_zt set NumberName=@p2,NumberColor=@p3,Numbertype=@p4,ashownumbername=@p5,Sqldbs=@p6 where VirtualName=@p0 and id=@p1",
                virtualname, id, ztname, ztclass, ztids, ztname2, sqldbs) > 0;
        }

        public bool AddZTinfo(string server, string user, string pwd, string virtualname, string id, string ztname, string ztclass, string ztids, string ztname2, string sqldbs)
        {
            return Db.Exec(Db.On(Db.Catalog), "insert into Belrator_zt(id,VirtualName,NumberName,NumberColor,Numbertype,ashownumbername,Sqldbs,SqlServer,SqlUser,SqlPwd) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9)",
                id, virtualname, ztname, ztclass, ztids, ztname2, sqldbs, server, user, pwd) > 0;
        }

        public bool DELZTinfo(string virtualname, string id)
        {
            return Db.Exec(Db.On(Db.Catalog), "delete from Belrator_zt where VirtualName=@p0 and id=@p1", virtualname, id) > 0;
        }

        /// <summary>Marks the account set of the given database as the one in use.</summary>
        public bool UpdateBelrator_Servers(string sqldbs)
        {
            Db.Exec(Db.On(Db.Catalog), "update Belrator_zt set InUse='0'");
            return Db.Exec(Db.On(Db.Catalog), "update Belrator_zt set InUse='1' where Sqldbs=@p0", sqldbs) > 0;
        }

        /// <summary>The login users of the current account set.</summary>
        public PubReturnExTable GetLoginUserSqlStr()
        {
            return new PubReturnExTable { _InfoData = DbHelperSQL.Query("select * from belrator_users").Tables[0] };
        }
    }
}

namespace WlgjDAL
{
    using CalmeVik;

    public class Belrator_zt
    {
        public DataTable GetAllVirtual(string virtualname)
        {
            return Db.Table(Db.On(Db.Catalog), "select id,NumberName,NumberColor,Numbertype,ashownumbername,Sqldbs from Belrator_zt where VirtualName=@p0", virtualname);
        }

        public int GetZT(string virtualname)
        {
            return Convert.ToInt32(Db.Table(Db.On(Db.Catalog), "select count(*) from Belrator_zt where VirtualName=@p0", virtualname).Rows[0][0]);
        }

        /// <summary>Every account set, under the names that the restore dialog reads.</summary>
        public DataTable GetYunVirtual()
        {
            return Db.Table(Db.On(Db.Catalog), "select id,NumberName as cname,NumberColor as edition,Numbertype as editionname,ashownumbername as caption,Sqldbs as dbName from Belrator_zt");
        }

        public bool DelVirtualData(string virtualname)
        {
            return Db.Exec(Db.On(Db.Catalog), "delete from Belrator_zt where VirtualName=@p0", virtualname) >= 0;
        }
    }
}

namespace CalmeVik
{
    /// <summary>The account sets under the name that the restore dialog uses.</summary>
    public class Belrator_zt : WlgjDAL.Belrator_zt
    {
    }
}

namespace WlgjBLL
{
    using CalmeVik;

    public class Install
    {
        static readonly string[] Databases = { Db.Catalog, "JdWlgjOracle" };

        /// <summary>True when the SQL Server of DbHelperSQL's strings answers.</summary>
        public bool IsOpen()
        {
            try
            {
                using (SqlConnection c = new SqlConnection(Db.On("master"))) c.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Creates the manager's databases where they are missing.</summary>
        public bool NewCreateDB()
        {
            try
            {
                foreach (string name in Databases)
                {
                    if (Convert.ToInt32(Db.Table(Db.On("master"), "select count(*) from sysdatabases where name=@p0", name).Rows[0][0]) == 0)
                        Db.Exec(Db.On("master"), "CREATE DATABASE [" + name + "]");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Creates the tables of the account sets and of the registration where they are missing.</summary>
        public bool CreateZt()
        {
            string cs = Db.On(Db.Catalog);
            if (!Db.TableExists(cs, "Belrator_zt"))
                Db.Exec(cs, "create table Belrator_zt(id varchar(50),VirtualName nvarchar(100),NumberName nvarchar(100),NumberColor nvarchar(100),Numbertype nvarchar(100),ashownumbername nvarchar(100),Sqldbs nvarchar(100),SqlServer nvarchar(100),SqlUser nvarchar(100),SqlPwd nvarchar(100),InUse char(1))");
            if (!Db.TableExists(cs, "Belrator_Register"))
                Db.Exec(cs, "create table Belrator_Register(ID varchar(50),Paper nvarchar(50),ContractNumber nvarchar(50),EDate nvarchar(50),Userss nvarchar(100),Emaill nvarchar(100),PerName nvarchar(100),D_Name nvarchar(100),ClassType nvarchar(50),C_HostName nvarchar(100),Tell nvarchar(100),Telephone nvarchar(100),ClassID nvarchar(50),Registration nvarchar(100),Tijiao nvarchar(50),IfRegister nvarchar(50),Type nvarchar(50),Imei nvarchar(400),RegisterTime nvarchar(50),RegisterEndTime nvarchar(50),RegisterUsercount nvarchar(50),RegisterHardWareInfo nvarchar(400),VirualName nvarchar(100),issoft nvarchar(10),del char(1))");
            return true;
        }

        /// <summary>True when the current account set's database holds the system tables.</summary>
        public bool GetTableInstall()
        {
            try
            {
                return Db.TableExists(DbHelperSQL.connectionString, "SysName");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Runs on the current account set's database the scripts of one step, taken from the SQLite install file.</summary>
        bool RunStep(string step, params string[] values)
        {
            try
            {
                DataTable scripts = Db.Lite("Data Source=" + CalmeVik.PubClass.PubClass.SqliteFileData + ";FailIfMissing=True", "select Sql from InstallScript where Step=@p0 order by Seq", step);
                foreach (DataRow row in scripts.Rows)
                    Db.Exec(DbHelperSQL.connectionString, row[0].ToString(), values);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SQLInstallTable(string virtualname) { return RunStep("SQLInstallTable", virtualname); }
        public bool SQLTableInstallData(string sqldbs, string serVer, string serEdition, string editionName, string virtualname) { return RunStep("SQLTableInstallData", sqldbs, serVer, serEdition, editionName, virtualname); }
        public bool Initial_Belrator_UserLimit(string editionName) { return RunStep("Initial_Belrator_UserLimit", editionName); }
        public bool InstallProcedureUpdateSysData(string serVer, string serEdition, string editionName) { return RunStep("InstallProcedureUpdateSysData", serVer, serEdition, editionName); }
        public bool UpdateDataEdition(string editionName) { return RunStep("UpdateDataEdition", editionName); }
        public bool CreateDB(string virtualname) { return RunStep("CreateDB", virtualname); }
        public bool BelratorSysdataWork(string sqldbs, string editionName, string serVer, string serEdition, bool all) { return RunStep("BelratorSysdataWork", sqldbs, editionName, serVer, serEdition, all ? "1" : "0"); }
        public bool Belrator_PriceType(string editionName) { return RunStep("Belrator_PriceType", editionName); }
        public bool DeletedB() { return RunStep("DeletedB"); }
        public string GetDataDeal() { return RunStep("GetDataDeal") ? "1" : "0"; }

        /// <summary>The version rows (SqlServer, SysName) of the current account set's database.</summary>
        public DataTable GetSqlProcedure_SerEdition()
        {
            return DbHelperSQL.Query("select SqlServer,SysName from SysName").Tables[0];
        }

        public bool ifexistsregister()
        {
            return Db.Table(Db.On(Db.Catalog), "select count(*) from Belrator_Register").Rows[0][0].ToString() != "0";
        }

        public bool GetALl(string virtualname)
        {
            return Db.Table(Db.On(Db.Catalog), "select ID from Belrator_Register where VirualName=@p0", virtualname).Rows.Count > 0;
        }

        public bool InsertRegister(string virtualname)
        {
            return Db.Exec(Db.On(Db.Catalog), "insert into Belrator_Register(ID,VirualName,Tijiao,del) values(@p0,@p1,'notijiao','0')", CalmeVik.PubClass.InstallData.GenerateId(), virtualname) > 0;
        }

        /// <summary>The hardware id: the MAC addresses of this machine, then "," and the version's name.</summary>
        public string GetPCMACaddress(string virtualname)
        {
            string mac = string.Concat(NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString()));
            return mac + "," + virtualname;
        }
    }

    public class Belrator_SystemRestore
    {
        /// <summary>True when the current account set's database can be read.</summary>
        public bool wlgjSystemRestore()
        {
            try
            {
                DbHelperSQL.Query("select count(*) from sysobjects");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Empties the current account set's database for a new install: with destroy, drops and creates it again;
        /// else drops its tables.</summary>
        public bool WlgjSystemRestore(bool destroy)
        {
            try
            {
                string db = CalmeVik.PubClass.PubClass.SqlDbs;
                if (destroy)
                {
                    Db.Exec(Db.On("master"), "DROP DATABASE [" + db + "]");
                    Db.Exec(Db.On("master"), "CREATE DATABASE [" + db + "]");
                    return true;
                }
                foreach (DataRow row in DbHelperSQL.Query("select name from sysobjects where xtype='U'").Tables[0].Rows)
                    DbHelperSQL.ExecuteSql("DROP TABLE [" + row[0] + "]");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>The registration records of each version (virtual platform), in Belrator_Register.</summary>
    public class Belrator_Data
    {
        static string Cs { get { return Db.On(Db.Catalog); } }

        public DataTable GetAllVirtual() { return Db.Table(Cs, "select distinct VirualName as Virtuall_name from Belrator_Register"); }

        public DataTable GetRegisterID(string v) { return Db.Table(Cs, "select ID,Paper from Belrator_Register where del='0' and VirualName=@p0", v); }

        public DataTable GetRegisterIDIstop(string v) { return Db.Table(Cs, "select ID from Belrator_Register where VirualName=@p0", v); }

        public DataTable GetAll(string v) { return Db.Table(Cs, "select * from Belrator_Register where VirualName=@p0", v); }

        public DataTable GetAllRegisterInfo(string v) { return GetAll(v); }

        public bool GetRegister() { return Db.Table(Cs, "select count(*) from Belrator_Register").Rows[0][0].ToString() != "0"; }

        static string Cell(DataTable dt, string column) { return dt.Rows.Count > 0 ? dt.Rows[0][column].ToString() : ""; }

        public string GetTijiao(string v) { return Cell(GetAll(v), "Tijiao"); }

        public string GetIfRegister(string v) { return Cell(GetAll(v), "IfRegister"); }

        public bool UpdateGetRegisterID(string userss, string emaill, string perName, string dName, string classType, string hostName, string tell, string telephone, string classId, string registration, string id, string v)
        {
            return Db.Exec(Cs, "update Belrator_Register set Userss=@p0,Emaill=@p1,PerName=@p2,D_Name=@p3,ClassType=@p4,C_HostName=@p5,Tell=@p6,Telephone=@p7,ClassID=@p8,Registration=@p9 where ID=@p10 and VirualName=@p11",
                userss, emaill, perName, dName, classType, hostName, tell, telephone, classId, registration, id, v) >= 0;
        }

        /// <summary>Keeps the order sent to the licence server: the row of the id, with its data, marked as submitted.</summary>
        public bool Updatep(string type, string id, string hardware, string userss, string emaill, string perName, string dName, string hostName, string tell, string telephone, string classId, string registration, string v)
        {
            object[] args = { type, id, hardware, userss, emaill, perName, dName, hostName, tell, telephone, classId, registration, v };
            if (Db.Table(Cs, "select ID from Belrator_Register where ID=@p0 and VirualName=@p1", id, v).Rows.Count == 0)
                Db.Exec(Cs, "insert into Belrator_Register(ID,VirualName,del) values(@p0,@p1,'0')", id, v);
            return Db.Exec(Cs, "update Belrator_Register set Type=@p0,Imei=@p2,Userss=@p3,Emaill=@p4,PerName=@p5,D_Name=@p6,C_HostName=@p7,Tell=@p8,Telephone=@p9,ClassID=@p10,Registration=@p11,Tijiao='tijiaook' where ID=@p1 and VirualName=@p12", args) > 0;
        }

        public bool Update(Model.Belrator_Register m)
        {
            return Db.Exec(Cs, "update Belrator_Register set RegisterTime=@p0,RegisterEndTime=@p1,RegisterUsercount=@p2,RegisterHardWareInfo=@p3,Type=@p4,EDate=@p1 where VirualName=@p5",
                m.RegisterTime, m.RegisterEndTime, m.RegisterUsercount, m.RegisterHardWareInfo, m.Type, m.VirtualNAME) > 0;
        }

        /// <summary>The devices registered under the version.</summary>
        public int GetUserRegisterCount(string v) { return Convert.ToInt32(Db.Table(Cs, "select count(*) from Belrator_Register where issoft='是' and del='0' and VirualName=@p0", v).Rows[0][0]); }

        /// <summary>Removes the version's other records of this hardware, keeping the row of the id.</summary>
        public bool deleteinfoByvirtual(string hardware, string id, string v)
        {
            return Db.Exec(Cs, "delete from Belrator_Register where Imei=@p0 and ID<>@p1 and VirualName=@p2", hardware, id, v) >= 0;
        }

        public bool DelAllUser(string v) { return Db.Exec(Cs, "delete from Belrator_Register where issoft='是' and VirualName=@p0", v) > 0; }
    }
}

namespace RenrevexBLL
{
    public class Install : WlgjBLL.Install
    {
    }
}
