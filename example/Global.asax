<%@ Application Inherits="EVVEVAN.Web.UI.Example.MvcApplication" Language="C#" %>
