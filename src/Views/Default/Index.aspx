<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html>
<body>
    <p><%: Html.ActionLink("CreateTable", "CreateTable") %></p>
    <p><%: Html.ActionLink("ListTable", "ListTable") %></p>
</body>
</html>
