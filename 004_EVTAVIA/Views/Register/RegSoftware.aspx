<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The action's ViewData keys and SaveRegSoftware's field names are hidden literals: every entry is shown as it is. --%>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>RegSoftware</title></head>
<body>
<dl>
<% foreach (var entry in ViewData) { %>
  <dt><%: entry.Key %></dt><dd><%: entry.Value %></dd>
<% } %>
</dl>
</body>
</html>
