<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Category>" %>
<%= Html.ValidationSummary("Please correct the errors and try again.") %>
<% using (Html.BeginForm()) { %>
    <fieldset>
        <% if (Model != null) { %><%= Html.Hidden("CategoryID") %><% } %>
        <p><label for="CategoryName">CategoryName:</label> <%= Html.TextBox("CategoryName") %> <%= Html.ValidationMessage("CategoryName") %></p>
        <p><label for="Description">Description:</label> <%= Html.TextArea("Description") %></p>
        <p><input type="submit" value="Save" /></p>
    </fieldset>
<% } %>
<p><%= Html.ActionLink("Back to List", "Index") %></p>
