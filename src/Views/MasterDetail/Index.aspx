<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">MasterDetail</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>MasterDetail</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <table id="detail"></table>
    <div id="detailPager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "CategoryID", caption: "MasterDetail",
            colModel: categoryColumns,
            onSelectRow: function (id) {
                $("#detail").jqGrid("setGridParam", { datatype: "json", postData: { categoryId: id }, page: 1 }).trigger("reloadGrid");
            }
        });
        $("#detail").jqGrid({
            url: "<%= Url.Action("List", "Products") %>", datatype: "local", pager: "#detailPager", sortname: "ProductID",
            caption: "Products of the selected category", colModel: productColumns, idPrefix: "p"
        });
    </script>
</asp:Content>
