<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html>
<body>
    <p>The UserInfo table was created anew with ten users.</p>
    <p><%: Html.ActionLink("ListTable", "ListTable") %></p>
</body>
</html>
