/*
 * Keeps one BasePhoneInterface instance per version string, created by reflection from the
 * executing assembly using a type name built from a table prefix followed by the version. Lookup,
 * creation and insertion all run under the shared objs lock, so each version is created at most
 * once and later calls return the cached instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public class PhoneInterfaceManger
    {
        public PhoneInterfaceManger() { }

        private static Object objs = new Object();
        public static Dictionary<String, Object> operClassesDict = new Dictionary<string, object>();

        public static BasePhoneInterface getPhoneInterfaceVersion(String Version)
        {
            lock (objs)
            {
            if (!operClassesDict.Keys.Contains(Version))
            {
                // If no type matches the name, CreateInstance gives null, and that null is cached
                // and returned for this version on every later call.
                BasePhoneInterface pi = (BasePhoneInterface)Assembly.GetExecutingAssembly().CreateInstance(Support.StringTable.GetString(2654403) + Version);
                //考虑多线程问题。
                lock (objs)
                {
                    if (!operClassesDict.Keys.Contains(Version))
                    {
                        operClassesDict.Add(Version, pi);
                    }
                }
                return (BasePhoneInterface)operClassesDict[Version];
            }
            else
            {
                Object obj;
                operClassesDict.TryGetValue(Version, out obj);
                return (BasePhoneInterface)obj;
            }
            }
        }

    }
}
