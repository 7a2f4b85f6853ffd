<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">DataMapping</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>DataMapping</h2>
    <% Html.RenderPartial("Links", new[] { "XmlMapping" }); %>
</asp:Content>
