<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>EditionEndLogistics</title></head>
<body>
<p><%: Request.QueryString["dealerId"] %> / <%: Request.QueryString["dealerEditionId"] %></p>
</body>
</html>
