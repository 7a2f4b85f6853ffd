<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<string[]>" %>
<ul>
    <% foreach (string name in Model) { %>
    <li><%= Html.ActionLink(name, "Index", name) %></li>
    <% } %>
</ul>
