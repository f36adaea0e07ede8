<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>GetRegisteList</title></head>
<body>
<form method="get" action="<%: Url.Action("GetRegisteList") %>">
  <input name="type" value="<%: Request.QueryString["type"] %>" /> <input name="page" value="0" /> <input name="pagesize" value="10" />
  <input type="submit" />
</form>
</body>
</html>
