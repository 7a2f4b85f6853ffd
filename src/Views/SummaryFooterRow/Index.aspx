<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">SummaryFooterRow</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>SummaryFooterRow</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "SummaryFooterRow",
            colModel: productColumns, footerrow: true,
            loadComplete: function () {
                var totals = $(this).jqGrid("getGridParam", "userData");
                $(this).jqGrid("footerData", "set", { ProductName: totals.attribute1, UnitPrice: totals.attribute2 });
            }
        });
    </script>
</asp:Content>
