<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Product>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Edit product</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Edit product</h2>
    <% Html.RenderPartial("Form"); %>
</asp:Content>
