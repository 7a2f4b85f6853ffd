<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The answer of the row editing pages' Edit actions to jqGrid's editurl: blank. --%>
