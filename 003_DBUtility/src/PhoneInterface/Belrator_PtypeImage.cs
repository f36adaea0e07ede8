/*
 * Lists products with UsedFlag 2 that are not marked used in the batch table, optionally only
 * those updated after a given time, and derives each one's image file name. The result is the
 * first table of the query run on the named database, newest UpdateTime first.
 */
using System;
using System.Linq;
using System.Data;
namespace DBUtility.PhoneInterface 
{
    public class Belrator_PtypeImage
    {
        public Belrator_PtypeImage() { }

        #region 常用下载
        public DataTable CYGetList(string DbName, string xiwamaxtime)
        {
            string strMid = "";
            // xiwamaxtime must not be null, because ToString is called on it. Blank or
            // whitespace-only text adds no time filter.
            if (xiwamaxtime.ToString().Trim() != "")
            {
                // Quotes in the time are doubled before it is placed inside the literal compared
                // with UpdateTime.
                strMid = string.Concat(" and  PTypeOID in (SELECT PTypeOID FROM Belrator_cy_PtypeTmpTB WHERE UpdateTime>'", xiwamaxtime.Replace("'", "''"), "')");
            }


            // ImagePath is empty when the stored path is null or empty, and otherwise is the
            // PTypeOID plus .jpg, so PTypeOID 42 gives 42.jpg.
            string strsqlorder = string.Concat(" SELECT distinct PTypeOID AS PTypeOID ,case  when (ImagePath is null OR  ImagePath = '' ) then '' else Cast(PTypeOID as varchar(100)) + '.jpg' end AS ImagePath,UpdateTime  FROM Belrator_cy_PtypeTmpTB WHERE UsedFlag=2 ", strMid, " and PTypeOID Not in(SELECT PTypeOID FROM Belrator_cy_BatchTmpTBbs WHERE IsUsedID = 1)  order by UpdateTime desc");

            return DbHelperSQL.getDataBase(DbName).Query(strsqlorder.ToString()).Tables[0];
        }




        #endregion;
    }

}
