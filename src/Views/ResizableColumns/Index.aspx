<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">ResizableColumns</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>ResizableColumns</h2>
    <p>Drag the edges of the column headers to resize the columns.</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "ResizableColumns",
            colModel: productColumns, shrinkToFit: false
        });
    </script>
</asp:Content>
