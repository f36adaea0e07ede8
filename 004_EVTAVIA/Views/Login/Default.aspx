<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%: (object)ViewBag.Title %></title></head>
<body>
<form method="post" action="<%: Url.Action("getLogin") %>">
  <select name="ztcode">
  <% foreach (DataRow dr in ((DataTable)ViewBag.DropList).Rows) { %>
    <option value="<%: DBUtility.PhoneInterface.DESEncrypt.Decrypt(dr["firmId"].ToString()) %>"><%: dr["dbName"] %></option>
  <% } %>
  </select>
  <select name="zt">
  <% foreach (DataRow dr in ((DataTable)ViewBag.TypeList).Rows) { %>
    <option value="<%: dr["dbName"] %>"><%: dr["dbName"] %></option>
  <% } %>
  </select>
  <input name="username" />
  <input name="password" type="password" />
  <input type="submit" />
</form>
</body>
</html>
