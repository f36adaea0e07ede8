/*
 * Keeps one BaseWEBEditionName instance per version string in a static dictionary. On the first
 * request for a version, an instance is created from "website.CreateVersion." plus the version and
 * stored, and later requests return the stored object. All of this runs under a lock on objs, and
 * the inner Monitor.Enter on the same object succeeds because the thread already holds it.
 */
using DBUtility.PhoneInterface;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// B2B相关的基础业务处理
    /// </summary>
    public class WEBEditionNameManger
    {
        //线程锁
        private static object objs = new object();
        public static Dictionary<string, object> operClassesDict = new Dictionary<string, object>();
        public static BaseWEBEditionName getPhoneInterfaceVersion(string Version)
        {
            lock (objs)
            {
            BaseWEBEditionName students;
            if (!operClassesDict.Keys.Contains(Version))
            {
                students = BaseWEBEditionName.Create("website.CreateVersion." + Version + "");
                object locked = objs;
                //加锁
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(locked, ref lockTaken);
                    // Checks again before Add, since Dictionary.Add throws on a duplicate key.
                    if (!operClassesDict.Keys.Contains(Version))
                    {
                        operClassesDict.Add(Version, students);
                    }
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(locked);
                }
                return (BaseWEBEditionName)operClassesDict[Version];
            }
            else
            {
                object student = operClassesDict[Version];
                return (BaseWEBEditionName)student;
            }
            }
        }
    }
}
