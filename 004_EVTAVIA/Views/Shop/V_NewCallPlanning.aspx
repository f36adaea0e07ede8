<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>V_NewCallPlanning</title><%: Styles.Render("~/comboboxselect") %></head>
<body>
<form method="post" action="<%: Url.Action("V_NewCallPlanning") %>">
  <input type="hidden" name="DistibutorLine_InVal" value="<%: (object)ViewBag.DistibutorLine_InVal %>" />
  <input type="hidden" name="AllowCustomerLine_Official" value="<%: (object)ViewBag.AllowCustomerLine_Official %>" />
  <input type="hidden" name="AppID_VAL" value="<%: (object)ViewBag.AppID_VAL %>" />
  <input name="CustomerType" />
  <select name="CustomerCode">
  <% string[] codes = ((string)ViewBag.CustomerCodes ?? "").Split(','), names = ((string)ViewBag.CustomerNames ?? "").Split(',');
     for (int i = 0; i < codes.Length && codes[i] != ""; i++) { %>
    <option value="<%: codes[i] %>"><%: i < names.Length ? names[i] : codes[i] %></option>
  <% } %>
  </select>
  <input type="submit" />
</form>
<%: Scripts.Render("~/comboboxselectJs") %>
</body>
</html>
