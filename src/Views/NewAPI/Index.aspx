<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">NewAPI</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>NewAPI</h2>
    <p><button type="button" id="sort">Sort by price, highest first</button></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "NewAPI",
            colModel: productColumns
        });
        $("#sort").click(function () {
            $("#list").jqGrid("setGridParam", { sortname: "UnitPrice", sortorder: "desc" }).trigger("reloadGrid");
        });
    </script>
</asp:Content>
