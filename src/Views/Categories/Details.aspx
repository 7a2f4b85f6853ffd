<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Category>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Category details</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Details</h2>
    <fieldset>
        <p>CategoryID: <%= Model.CategoryID %></p>
        <p>CategoryName: <%= Html.Encode(Model.CategoryName) %></p>
        <p>Description: <%= Html.Encode(Model.Description) %></p>
    </fieldset>
    <p><%= Html.ActionLink("Edit", "Edit", new { id = Model.CategoryID }) %> | <%= Html.ActionLink("Back to List", "Index") %></p>
</asp:Content>
