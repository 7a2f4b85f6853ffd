<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">GridViewMode</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>GridViewMode</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "GridViewMode",
            colModel: productColumns, gridview: true
        });
    </script>
</asp:Content>
