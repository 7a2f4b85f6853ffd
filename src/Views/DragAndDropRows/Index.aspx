<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">DragAndDropRows</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>DragAndDropRows</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <table id="list2"></table>
    <div id="pager2"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "DragAndDropRows",
            colModel: productColumns
        });
        $("#list2").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager2", sortname: "ProductID", caption: "Drop rows here",
            colModel: productColumns, idPrefix: "b"
        });
        $("#list").jqGrid("gridDnD", { connectWith: "#list2" });
    </script>
</asp:Content>
