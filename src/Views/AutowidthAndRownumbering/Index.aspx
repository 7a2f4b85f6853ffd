<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">AutowidthAndRownumbering</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>AutowidthAndRownumbering</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "AutowidthAndRownumbering",
            colModel: productColumns, autowidth: true, rownumbers: true
        });
    </script>
</asp:Content>
