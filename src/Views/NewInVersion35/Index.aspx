<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">NewInVersion35</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>NewInVersion35</h2>
    <% Html.RenderPartial("Links", new[] { "AutowidthAndRownumbering", "FormNavigation", "GridViewMode" }); %>
</asp:Content>
