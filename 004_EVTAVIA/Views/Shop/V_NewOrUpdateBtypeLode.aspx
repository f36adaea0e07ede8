<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>V_NewOrUpdateBtypeLode</title><%: Styles.Render("~/comboboxselect") %></head>
<body>
<form method="get" action="<%: Url.Action("V_NewOrUpdateBtypeLode") %>">
  <input name="condition" value="<%: (object)ViewBag.condition %>" />
  <input type="hidden" name="pageKey" value="<%: ViewData["pageKey"] %>" />
  <input type="hidden" name="param1" value="<%: (object)ViewBag.param1 %>" />
  <input type="hidden" name="param2Source" value="<%: (object)ViewBag.param2 %>" />
  <input type="hidden" name="param3" value="<%: (object)ViewBag.param3 %>" />
  <input type="hidden" name="param4" value="<%: (object)ViewBag.param4 %>" />
  <input type="hidden" name="param5" value="<%: (object)ViewBag.param5 %>" />
  <input type="hidden" name="param6" value="<%: (object)ViewBag.param6 %>" />
  <input type="submit" />
</form>
<table>
<% DataTable dt = ViewBag.btypeTable; if (dt != null) { %>
  <tr><% foreach (DataColumn c in dt.Columns) { %><th><%: c.ColumnName %></th><% } %></tr>
  <% foreach (DataRow r in dt.Rows) { %><tr><% foreach (object v in r.ItemArray) { %><td><%: v %></td><% } %></tr><% } %>
<% } %>
</table>
<%: Scripts.Render("~/comboboxselectJs") %>
</body>
</html>
