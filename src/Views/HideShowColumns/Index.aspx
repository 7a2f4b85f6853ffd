<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">HideShowColumns</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>HideShowColumns</h2>
    <p><button type="button" id="hide">Hide UnitPrice</button> <button type="button" id="show">Show UnitPrice</button></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "HideShowColumns",
            colModel: productColumns
        });
        $("#hide").click(function () { $("#list").jqGrid("hideCol", "UnitPrice"); });
        $("#show").click(function () { $("#list").jqGrid("showCol", "UnitPrice"); });
    </script>
</asp:Content>
