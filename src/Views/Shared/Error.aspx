<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html>
<body>
    <p>Sorry, an error occurred while processing your request.</p>
</body>
</html>
