<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Integrations</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Integrations</h2>
</asp:Content>
