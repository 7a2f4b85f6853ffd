<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">ViewSortableColumns</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>ViewSortableColumns</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "ViewSortableColumns",
            colModel: productColumns, viewsortcols: [true, "vertical", true]
        });
    </script>
</asp:Content>
