using System.Data;
using System.IO;
using System.Text;
using DBUtility.WEBEditionName.DataAccessHelpers;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            object[] objArray = ObjectArrayFactory.Create(IntConstants.GetIndex(64032));
            objArray[IntConstants.GetIndex(64036)] = ResourceStrings.GetString(166782);
            objArray[IntConstants.GetIndex(64040)] = parid;
            objArray[IntConstants.GetIndex(64044)] = ResourceStrings.GetString(165848);
            objArray[IntConstants.GetIndex(64048)] = page + IntConstants.GetIndex(64052);
            objArray[IntConstants.GetIndex(64056)] = ResourceStrings.GetString(98173);
            objArray[IntConstants.GetIndex(64060)] = page + pagesize;
            objArray[IntConstants.GetIndex(64064)] = ResourceStrings.GetString(98184);
            string sql = ScopedHolder093.Join(objArray);
            return DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), sql)), IntConstants.GetIndex(64068));
        }

        public override int GetBranchCountBack(string parid, string DBName)
        {
            string aCondition = "";
            aCondition = SqlClauseBuilder.Append(aCondition, ResourceStrings.GetString(167134), parid, ResourceStrings.GetString(97044));
            return Holder1163.ToInt(Gorse.EscapeText(DatabaseNameResolver.Resolve(DBName), aCondition));
        }

        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            string condition = string.Empty;
            if (!TextChecks.IsEmpty(parid))
            {
                if (Holder0612.ToInt(parid) != 0)
                {
                    condition = TextFormatter.Format(ResourceStrings.GetString(163986), parid, ResourceStrings.GetString(3626));
                }
            }
            else
            {
                condition = ResourceStrings.GetString(164011);
            }
            if ((StringEquality.AreEqual(aSel, ResourceStrings.GetString(39499))) && Holder028.IsEqual(aCondition, ""))
            {
                condition = TextFormatter.Format(ResourceStrings.GetString(98283), aCondition, ResourceStrings.GetString(102952));
            }
            else if ((StringEquality.AreEqual(aSel, ResourceStrings.GetString(12982))) && Holder028.IsEqual(aCondition, ""))
            {
                condition = TextFormatter.Format(ResourceStrings.GetString(167341), aCondition, ResourceStrings.GetString(102952));
            }
            string cmdText = StringConcatenator3.Concat(ResourceStrings.GetString(167386), condition);
            return DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), cmdText)), IntConstants.GetIndex(64072));
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strOne = string.Empty;
            if (StringEquality.AreEqual(aSel, ResourceStrings.GetString(39499)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167578), aCondition, ResourceStrings.GetString(102952));
            }
            else if (StringEquality.AreEqual(aSel, ResourceStrings.GetString(12982)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167623), aCondition, ResourceStrings.GetString(102952));
            }
            string cmdText = StringConcatenator3.Concat(ResourceStrings.GetString(736992), strOne);
            return DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), cmdText)), IntConstants.GetIndex(64076));
        }

        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string strOne = string.Empty;
            if (StringEquality.AreEqual(aSel, ResourceStrings.GetString(39499)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167922), aCondition, ResourceStrings.GetString(102952));
            }
            else if (StringEquality.AreEqual(aSel, ResourceStrings.GetString(12982)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167965), aCondition, ResourceStrings.GetString(102952));
            }
            string cmdText = StringConcatenator3.Concat(ResourceStrings.GetString(168012), strOne);
            if (Holder028.IsEqual(strWhere, ""))
            {
                cmdText = StringConcatenator3.Concat(cmdText, strWhere ?? "");
            }
            return DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), cmdText)), IntConstants.GetIndex(64080));
        }
    }
}
