<%@ Application Codebehind="Global.asax.cs" Inherits="jqMvcGrid.MvcApplication" Language="C#" %>
