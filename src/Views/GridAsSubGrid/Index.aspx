<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">GridAsSubGrid</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>GridAsSubGrid</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "GridAsSubGrid",
            colModel: productColumns,
            subGrid: true, subGridRowExpanded: expandIntoGrid("<%= Url.Action("List") %>")
        });
    </script>
</asp:Content>
