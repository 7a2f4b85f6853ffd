<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Subgrid</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Subgrid</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "CategoryID", caption: "Subgrid",
            colModel: categoryColumns,
            subGrid: true, subGridRowExpanded: expandIntoGrid("<%= Url.Action("List", "Products") %>", "categoryId")
        });
    </script>
</asp:Content>
