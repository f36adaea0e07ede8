/*
 * Counts pending rows in two tables through SqlHelper.Scalar on the database the caller names, and
 * returns each count as a string. Two methods count PhoneInterface_ET_Status rows with Status 0
 * for ETtype groups 7–9 or 1–3, but only inside a fixed one-day window of the local clock. Outside
 * that window, or when the count is zero, they return a fixed message instead. The other two count
 * recent BuyCar_Data rows for two terminal sets, and no state is kept between calls.
 */
using System;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public class GetDBtime
    {

        public GetDBtime()
        { 
       
        }

        public string GetTimes(string DbName)
        {
            // The window uses the application server's local time, while the BuyCar_Data queries
            // use the database's GETDATE().
            if (System.DateTime.Now >= Convert.ToDateTime("2022-04-20 00:00:00.000") && System.DateTime.Now <= Convert.ToDateTime("2022-04-20 23:59:59.000"))
            {
                // A zero count gives the message rather than "0", so callers receive either digits
                // or that text; a nonzero count runs the same query a second time.
                if (SqlHelper.Scalar(DbName, "select count(1) from PhoneInterface_ET_Status where ETtype in (7,8,9) and Status=0 ").ToString()=="0")
                {
                    return "没有未确认的交车异动单！";
                }
                else
                {
                    return SqlHelper.Scalar(DbName, @"select count(1) from PhoneInterface_ET_Status where ETtype in (7,8,9) and Status=0").ToString();
                }
            }
            else
            {
                return "没有未确认的交车异动单！";
            }
        }

        public string GetTimess(string DbName)
        {
            // A row qualifies when Land_TimeIn_Sj lies between GETDATE() minus 24 hours and
            // GETDATE(), inclusive, and isnull makes NULL flags count as 0.
            return SqlHelper.Scalar(DbName, @"select count(1) from BuyCar_Data where Status = 0 and Land_TimeIn_Sj  between DATEADD(Hour,-24,GETDATE()) and GETDATE()  and Terminal in (3,5,12) and Accessories_out = 0 and Accessories_in = 0 and Accessories_gift = 0 
and (isnull(IsFirst,0) = 0 and isnull(IsAdjust,0) = 0 and isnull(IsTimeout,0) = 0 and isnull(IsYellowTag,0) = 0)and isnull(IsAccident,0)=0").ToString();
        }

        public string GetTimesDealers(string DbName)
        {
            if (System.DateTime.Now >= Convert.ToDateTime("2022-04-20 00:00:00.000") && System.DateTime.Now <= Convert.ToDateTime("2022-04-20 23:59:59.000"))
            {
                // Same flow as GetTimes, for ETtype 1, 2 and 3.
                if (SqlHelper.Scalar(DbName, "select count(1) from PhoneInterface_ET_Status where ETtype in (1,2,3) and Status=0 ").ToString() == "0")
                {
                    return "没有未确认的交车异动单！";
                }
                else
                {
                    return SqlHelper.Scalar(DbName, @"select count(1) from PhoneInterface_ET_Status where ETtype in (1,2,3) and Status=0").ToString();
                }
            }
            else
            {
                return "没有未确认的交车异动单！";
            }
        }

        public string GetTimesDealerss(string DbName)
        {
            // Same filters as GetTimess, but for terminals 1, 2, 4, 6, 7, 8 and 9.
            return SqlHelper.Scalar(DbName, @"select count(1) from BuyCar_Data where Status = 0 and Land_TimeIn_Sj  between DATEADD(Hour,-24,GETDATE()) and GETDATE()  and Terminal in (1,2,4,6,7,8,9) and Accessories_out = 0 and Accessories_in = 0 and Accessories_gift = 0 
and (isnull(IsFirst,0) = 0 and isnull(IsAdjust,0) = 0 and isnull(IsTimeout,0) = 0 and isnull(IsYellowTag,0) = 0)and isnull(IsAccident,0)=0").ToString();
        }
    }
}
