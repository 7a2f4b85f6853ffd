<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Manipulating</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Manipulating</h2>
    <% Html.RenderPartial("Links", new[] { "GetMethods", "GridData", "SetMethods" }); %>
</asp:Content>
