<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">SearchBigSets</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>SearchBigSets</h2>
    <p>Name starts with <input type="text" id="searchName" /> Price starts with <input type="text" id="searchPrice" />
        <button type="button" id="find">Search</button></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "SearchBigSets",
            colModel: productColumns,
            postData: {
                search_name: function () { return $("#searchName").val(); },
                search_price: function () { return $("#searchPrice").val(); }
            }
        });
        $("#find").click(function () { $("#list").jqGrid("setGridParam", { page: 1 }).trigger("reloadGrid"); });
    </script>
</asp:Content>
