<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Home</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(ViewData["Message"]) %></h2>
    <ul>
        <li><%= Html.ActionLink("Categories", "Index", "Categories") %></li>
        <li><%= Html.ActionLink("Products", "Index", "Products") %></li>
    </ul>
    <h3>Sections</h3>
    <% Html.RenderPartial("Links", new[] { "DataMapping", "Integrations", "LoadingData", "Manipulating", "NewInVersion35", "NewInVersion36", "NewSinceBeta30", "RowEditing" }); %>
    <h3>Advanced</h3>
    <% Html.RenderPartial("Links", new[] { "GridAsSubGrid", "MasterDetail", "MultiSelect", "SearchBigSets", "Subgrid", "XmlMapping" }); %>
    <p><%= Html.ActionLink("About", "About", "Home") %></p>
</asp:Content>
