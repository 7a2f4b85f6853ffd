<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Products</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Products</h2>
    <p><input type="text" id="search" /> <button type="button" id="find">Search</button>
        <%= Html.ActionLink("Create New", "Create") %> | <%= Html.ActionLink("Export to Excel", "ExportToExcel") %></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        function productLinks(value, options) {
            return '<a href="<%= Url.Action("Details") %>/' + options.rowId + '">Details</a> <a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Edit</a>';
        }
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "Products",
            postData: { search: function () { return $("#search").val(); } },
            colModel: productColumns.concat([{ name: "Links", sortable: false, formatter: productLinks }])
        });
        $("#find").click(function () { $("#list").jqGrid("setGridParam", { page: 1 }).trigger("reloadGrid"); });
    </script>
</asp:Content>
