<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Category>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Edit category</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Edit category</h2>
    <% Html.RenderPartial("Form"); %>
</asp:Content>
