<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">XMLData</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>XMLData</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "XMLData",
            colModel: productColumns.slice(0, 3).concat([{ name: "Discontinued", width: 90, align: "center", formatter: checkboxMarkup }]),
            datatype: "xml"
        });
        // The Discontinued cell holds the checkbox markup as XML elements: the formatter writes them out.
        function checkboxMarkup(value, options, row) {
            return new XMLSerializer().serializeToString($("cell", row)[3].firstChild);
        }
    </script>
</asp:Content>
