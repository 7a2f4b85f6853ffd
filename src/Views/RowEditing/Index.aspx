<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">RowEditing</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>RowEditing</h2>
    <% Html.RenderPartial("Links", new[] { "BasicExample", "CustomEdit", "UsingEvents" }); %>
</asp:Content>
