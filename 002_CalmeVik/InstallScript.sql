-- The install steps of the server manager, in the table InstallScript that Install.RunStep reads from the SQLite file
-- PubClass.SqliteFileData names: each row is one statement of the step, run in Seq order on the account set's
-- database with the step's arguments as @p0, @p1, ... The build makes the files (Data/WlgjSqlite.sdb,
-- ServerSeterFile.alpha, data/sysdata.db) from this script. Steps with no rows do nothing.
create table InstallScript(Step text, Seq int, Sql text);
-- SQLInstallTable(virtualname): the version rows that Frm_AddZT.CreateTable checks, and the users
insert into InstallScript values('SQLInstallTable', 1, 'create table SysName(SqlServer nvarchar(50),SysName nvarchar(100))');
insert into InstallScript values('SQLInstallTable', 2, 'create table belrator_users(WloginName nvarchar(50),UserGUID nvarchar(100))');
-- SQLTableInstallData(sqldbs, serVer, serEdition, editionName, virtualname): the version and edition of this
-- program, and the user admin
insert into InstallScript values('SQLTableInstallData', 1, 'insert into SysName(SqlServer,SysName) values(N''填坑/莱洛'',@p1)');
insert into InstallScript values('SQLTableInstallData', 2, 'insert into SysName(SqlServer,SysName) values(N''赛梓杭/药宇辰'',@p2)');
insert into InstallScript values('SQLTableInstallData', 3, 'insert into belrator_users(WloginName) values(N''admin'')');
