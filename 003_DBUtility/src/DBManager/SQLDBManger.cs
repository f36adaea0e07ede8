using DBUtility.Xml.XmlManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace DBUtility
{
    /// <summary>
    /// Keeps one DbHelperSQL per database name, created on first request and cached in
    /// operClassesDict.
    /// </summary>
    public class SQLDBManger
    {
        private static object obj = new object();
        /// <summary>
        /// <![CDATA[字典集]]>
        /// </summary>
        public static Dictionary<string/* 数据库名称 */, Object /* 数据库连接 */> operClassesDict = new Dictionary<string/* 数据库名称 */, object /* 数据库连接 */>();
        /// <summary>
        /// <![CDATA[根据数据库标识获取数据库]]>
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns><![CDATA[返回数据库操作对象]]></returns>
        public static DbHelperSQL getDbHelper(string DBName)
        { //  <![CDATA[判断数据库是否为空]]>
            // The whole lookup runs under the lock, so no reader sees the dictionary while it
            // is being changed.
            lock (obj)
            {
            if (!operClassesDict.Keys.Contains(DBName))
            {
                DbHelperSQL sql = new DbHelperSQL();
                sql.connectionString = XmlConfigure.seeXmlNode3(ConfigrationXmlName.xmlConfigrationName, XmlNodes.ssqls_configration, DBName);

                lock (obj)
                {
                    // Checked again under the lock, so a name added by another thread meanwhile is
                    // not added twice, which would make Add throw.
                    if (!operClassesDict.Keys.Contains(DBName))
                    /*
                     <![CDATA[如果字典集合里面不包含此数据库则创建实例并添加到集合]]>
                    */
                    {
                        operClassesDict.Add(DBName, sql);
                    }
                }
                // Returns the cached instance, which every caller shares.
                return operClassesDict[DBName] as DbHelperSQL; // <![CDATA[数据访问类]]>
            }
            object helper;
            operClassesDict.TryGetValue(DBName, out helper);
            return helper as DbHelperSQL;
            }
        }
    }
}
