<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">About</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>Northwind categories and products in jqGrid grids, each fed by an ASP.NET MVC controller whose List action answers the grid's paging, sorting and search.</p>
</asp:Content>
