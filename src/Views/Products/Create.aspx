<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Product>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Create product</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Create product</h2>
    <% Html.RenderPartial("Form"); %>
</asp:Content>
