<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>RegistrationInformation</title></head>
<body>
<p><%: (object)ViewBag.subname %></p>
<form method="get" action="<%: Url.Action("GetRegisteList") %>">
  <input name="type" /> <input name="page" value="0" /> <input name="pagesize" value="10" />
  <input type="submit" />
</form>
</body>
</html>
