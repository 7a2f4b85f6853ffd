<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">LoadingData</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>LoadingData</h2>
    <% Html.RenderPartial("Links", new[] { "JSONData", "LoadOnce", "XMLData" }); %>
</asp:Content>
