<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">NewSinceBeta30</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>NewSinceBeta30</h2>
    <% Html.RenderPartial("Links", new[] { "CustomMultiSelect", "HideShowColumns", "ResizableColumns", "SubgridWithJSON" }); %>
</asp:Content>
