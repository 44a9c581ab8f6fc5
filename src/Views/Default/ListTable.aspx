<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="ObraFen.Mvc3.Orm" %>
<html>
<head><meta charset="utf-8" /></head>
<body>
    <table>
        <tr><th>UserId</th><th>UserName</th></tr>
        <% foreach (UserInfo user in (System.Collections.IEnumerable)ViewData["ulist"]) { %>
        <tr><td><%: user.UserId %></td><td><%: user.UserName %></td></tr>
        <% } %>
    </table>
</body>
</html>
