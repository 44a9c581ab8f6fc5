<%@ Application Inherits="ObraFen.Mvc3.MvcApplication" Language="C#" %>
