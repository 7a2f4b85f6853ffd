<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Categories</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Categories</h2>
    <p><input type="text" id="search" /> <button type="button" id="find">Search</button> <%= Html.ActionLink("Create New", "Create") %></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "CategoryID", caption: "Categories",
            postData: { search: function () { return $("#search").val(); } },
            colModel: [{ name: "Edit", width: 50, sortable: false }, { name: "Details", width: 60, sortable: false }].concat(categoryColumns)
        });
        $("#find").click(function () { $("#list").jqGrid("setGridParam", { page: 1 }).trigger("reloadGrid"); });
    </script>
</asp:Content>
