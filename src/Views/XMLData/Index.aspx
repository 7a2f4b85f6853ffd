<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %><% if (Model is string) { %><%= Model %><% } else Html.RenderPartial("Grid"); %>
<%-- List hands its XML to this view as the model: then the XML alone is written, else the page with the grid. --%>
