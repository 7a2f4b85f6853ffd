<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">LoadOnce</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>LoadOnce</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "LoadOnce",
            colModel: productColumns, loadonce: true, mtype: "GET", rowNum: 100, rowList: [10, 20, 100]
        });
    </script>
</asp:Content>
