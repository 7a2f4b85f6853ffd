<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Category>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Create category</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Create category</h2>
    <% Html.RenderPartial("Form"); %>
</asp:Content>
