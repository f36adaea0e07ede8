/*
 * Writes site settings into the HF_BaseInfo table, and reads or sets the site's logo and theme.
 * Each method builds one SQL string and runs it through SqlHelper on the connection that Conn
 * returns for the given database name. SaveUserConfiguration uses GetVarName to turn each argument
 * into its column name, so a parameter's name must match its column. LoadMainImage writes the same
 * sysBz theme record that seleceMainImage reads, which links the chosen preset to the template
 * name returned later. Single quotes in values are doubled so each value stays inside its SQL
 * string literal.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq.Expressions;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix:BaseWEBEditionName
    {
        /// <summary>
        /// Only non-empty arguments add an UPDATE, so a null or empty argument leaves its column
        /// unchanged. The statements are joined into one batch, and the method returns true when
        /// the batch reports more than zero affected rows. For example, passing DefaultStock "A"
        /// and nothing else yields Update HF_BaseInfo Set DefaultStock='A'.
        /// </summary>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice,string DBName)
        {
           string SQL = "";
           if (!string.IsNullOrEmpty(DefaultStock))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => DefaultStock), DefaultStock.Replace("'", "''"));
            }
           if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => UsePriceTrack), UsePriceTrack.Replace("'", "''"));
            }
           if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => IfNewDataUpdate), IfNewDataUpdate.Replace("'", "''"));
            }
           if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => DefaultPriceWay), DefaultPriceWay.Replace("'", "''"));
            }
           if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => Defaultpriceset), Defaultpriceset.Replace("'", "''"));
            }
           if (!string.IsNullOrEmpty(UserPower))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => UserPower), UserPower.Replace("'", "''"));
            }
           if (!string.IsNullOrEmpty(StockStandards))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => StockStandards), StockStandards.Replace("'", "''"));
            }
           if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                SQL += string.Format("Update HF_BaseInfo Set {0}='{1}'", GetVarName(exp => IsDefaultPrice), IsDefaultPrice.Replace("'", "''"));
            } 
          if( SqlHelper.ExecuteNonQuery(Conn.GetSQLconnection(DBName),SQL)>0)
              return true;
              return false;

        }
       /// <summary>
       /// The lambda's body must be a member access, such as reading a captured variable, and the
       /// name of that member is returned. For example, exp =&gt; UsePriceTrack gives
       /// "UsePriceTrack". Any other kind of body throws InvalidCastException at the cast.
       /// </summary>
       public override string GetVarName(Expression<Func<string, string>> exp) 
        { 
          return ((MemberExpression)exp.Body).Member.Name; 
        }




       public override bool UpdateMainImage(string DBName, string path)
       {
           // A null path is written as an empty string, which clears the logo column. There is no
           // WHERE clause, so every HF_BaseInfo row is updated.
           String SQL = string.Format("update {0} set {1}='{2}'", Model.HF_BaseInfo.TableName, Model.HF_BaseInfo.Logo, (path ?? string.Empty).Replace("'", "''"));
           return SqlHelper.ExecuteNonQuery(Conn.GetSQLconnection(DBName), SQL) > 0;
       }

       /// <summary>
       /// 获取网页的模板名称
       /// </summary>
       /// <returns></returns>
       public override DataTable seleceMainImage( string DBName)
       {
           // Returns the rows whose BZ marks the theme record. Their Empfld1 holds the template
           // path, which LoadMainImage sets to "item/2" for preset 2.
           string SQL = "select Empfld1 from sysBz where BZ='英雄主题'";
          return SqlHelper.ExecuteDataset(Conn.GetSQLconnection(DBName), SQL).Tables[0];
       }

       public override bool LoadMainImage(string DBName, int intfile)
       {

           string SQL="";
           // Each preset sets the logo path under its own _item folder, and preset 0 uses the base
           // _item/images folder. Any other value returns false without running SQL.
           if (intfile == 1)
           {
                //Item1
               SQL = String.Format(@"update {0} set {1}='{2}'", Model.HF_BaseInfo.TableName, Model.HF_BaseInfo.Logo, "_item/1/images/logo.png");
               return SqlHelper.ExecuteNonQuery(Conn.GetSQLconnection(DBName), SQL) > 0;
           }
           else if (intfile == 2)
           {
               //Iteam2
               SQL = String.Format(@"update {0} set {1}='{2}'", Model.HF_BaseInfo.TableName, Model.HF_BaseInfo.Logo, "_item/2/images/logo.png");
               // Preset 2 also stores its template name and replaces the header markup in syswlqxs
               // rows. Styles 23 and 88 get the ad container in input01 and the menu in body,
               // while style 49 gets the same menu with different whitespace. All the statements
               // run as one batch, and the method reports success when any row is affected.
               SQL += String.Format(@"update sysBz set Empfld1='{0}' where BZ='英雄主题'", "item/2");

               SQL +=@" UPDATE syswlqxs SET syswlqxs.input01=P1.p1 FROM ( SELECT '<div id=header_ad className=header_ad>' p1)P1  WHERE dpqx='1' AND sizefs='10' AND style IN ('23','88')" ;
               SQL += @" UPDATE syswlqxs SET syswlqxs.body=P1.p1 FROM (SELECT '[Header]<div id=header className=header_page_item><div className=menu>	<a className=header_index returl=index>[*6146*]</a>	<a className=header_product>[*1036*]<ul>	<!--{Tree-N47*,2}-->		<li>			<a returl=products/{1}>{2}</a>		</li>	<!--{/Tree-N47}-->		</ul>	</a>	<a className=header_gui>[*11881*]</a>	<a className=header_about>[*1038*]<ul>		<li><a returl=gyhhl>[*528*]</a></li>		<li><a returl=qyjj>[*529*]</a></li>		<li><a returl=jdwh>[*530*]</a></li>	</ul>	</a>	<a className=header_custom>[*3556*]</a>	<div className=header_extend_navi>		<!--{N36*,10}-->			<a returl={3}>{4}</a>		<!--{/N36}-->	</div>	<div className=clear></div></div></div>' p1)P1 WHERE dpqx='1' AND sizefs='10' AND style IN ('23','88')";
               SQL += @"UPDATE syswlqxs SET syswlqxs.body=P1.p1 FROM ( SELECT '[Header]<div id=header className=header_page_item><div className=menu>		<a className=header_index returl=index>[*6146*]</a>		<a className=header_product>[*1036*]<ul>		<!--{Tree-N47*,2}-->			<li>				<a returl=products/{1}>{2}</a>			</li>		<!--{/Tree-N47}-->			</ul>		</a>		<a className=header_gui>[*11881*]</a>		<a className=header_about>[*1038*]<ul>			<li><a returl=gyhhl>[*528*]</a></li>			<li><a returl=qyjj>[*529*]</a></li>			<li><a returl=jdwh>[*530*]</a></li>		</ul>		</a>		<a className=header_custom>[*3556*]</a>		<div className=header_extend_navi>			<!--{N36*,10}-->				<a returl={3}>{4}</a>			<!--{/N36}-->		</div>		<div className=clear></div>	</div></div>' p1)P1 WHERE dpqx='1' AND sizefs='10' AND style='49'";
               return SqlHelper.ExecuteNonQuery(Conn.GetSQLconnection(DBName), SQL) > 0;

           }
           else if (intfile == 0)
           {
               SQL = String.Format(@"update {0} set {1}='{2}'", Model.HF_BaseInfo.TableName, Model.HF_BaseInfo.Logo, "_item/images/logo.png");
               return SqlHelper.ExecuteNonQuery(Conn.GetSQLconnection(DBName), SQL) > 0;
           }  
           return false;
       }




    }
}
