<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Product>" %>
<%= Html.ValidationSummary("Please correct the errors and try again.") %>
<% using (Html.BeginForm()) { %>
    <fieldset>
        <% if (Model != null) { %><%= Html.Hidden("ProductID") %><% } %>
        <p><label for="ProductName">ProductName:</label> <%= Html.TextBox("ProductName") %> <%= Html.ValidationMessage("ProductName") %></p>
        <p><label for="UnitPrice">UnitPrice:</label> <%= Html.TextBox("UnitPrice") %> <%= Html.ValidationMessage("UnitPrice") %></p>
        <p><input type="submit" value="Save" /></p>
    </fieldset>
<% } %>
<p><%= Html.ActionLink("Back to List", "Index") %></p>
