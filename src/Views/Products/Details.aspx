<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Product>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Product details</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Details</h2>
    <fieldset>
        <p>ProductID: <%= Model.ProductID %></p>
        <p>ProductName: <%= Html.Encode(Model.ProductName) %></p>
        <p>SupplierID: <%= Model.SupplierID %></p>
        <p>CategoryID: <%= Model.CategoryID %></p>
        <p>QuantityPerUnit: <%= Html.Encode(Model.QuantityPerUnit) %></p>
        <p>UnitPrice: <%= Model.UnitPrice %></p>
        <p>UnitsInStock: <%= Model.UnitsInStock %></p>
        <p>UnitsOnOrder: <%= Model.UnitsOnOrder %></p>
        <p>ReorderLevel: <%= Model.ReorderLevel %></p>
        <p>Discontinued: <%= Model.Discontinued %></p>
    </fieldset>
    <p><%= Html.ActionLink("Edit", "Edit", new { id = Model.ProductID }) %> | <%= Html.ActionLink("Back to List", "Index") %></p>
</asp:Content>
