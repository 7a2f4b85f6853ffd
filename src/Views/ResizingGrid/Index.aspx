<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">ResizingGrid</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>ResizingGrid</h2>
    <p>Drag the grid's lower right corner to resize it.</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "ResizingGrid",
            colModel: productColumns
        });
        $("#list").jqGrid("gridResize");
    </script>
</asp:Content>
