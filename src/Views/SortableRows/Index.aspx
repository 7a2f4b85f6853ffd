<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">SortableRows</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>SortableRows</h2>
    <p>Drag the rows to reorder them.</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "SortableRows",
            colModel: productColumns
        });
        $("#list").jqGrid("sortableRows");
    </script>
</asp:Content>
