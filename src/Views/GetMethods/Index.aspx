<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">GetMethods</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>GetMethods</h2>
    <p><button type="button" id="show">Show the selected row</button> <span id="result"></span></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "GetMethods",
            colModel: productColumns
        });
        $("#show").click(function () {
            var id = $("#list").jqGrid("getGridParam", "selrow");
            $("#result").text(id ? "selrow: " + id + ", getRowData: " + JSON.stringify($("#list").jqGrid("getRowData", id)) : "Select a row first.");
        });
    </script>
</asp:Content>
