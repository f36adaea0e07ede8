<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Welcome</title></head>
<body>
<form method="get" action="<%: Url.Action("SetProducer") %>">
  <input name="dealerId" /> <input name="dealerEditionId" />
  <input type="submit" />
</form>
</body>
</html>
