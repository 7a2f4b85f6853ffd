<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">GridData</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>GridData</h2>
    <p><button type="button" id="add">Add a row</button> <button type="button" id="delete">Delete the selected row</button></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "GridData",
            colModel: productColumns
        });
        var added = 0;
        $("#add").click(function () {
            added++;
            $("#list").jqGrid("addRowData", "new" + added, { ProductID: "new" + added, ProductName: "New product " + added, UnitPrice: 0 }, "first");
        });
        $("#delete").click(function () { $("#list").jqGrid("delRowData", $("#list").jqGrid("getGridParam", "selrow")); });
    </script>
</asp:Content>
