<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">XmlMapping</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>XmlMapping</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "XmlMapping",
            colModel: productColumns.slice(0, 3).concat([{ name: "Discontinued", width: 90, align: "center", formatter: "checkbox" }]),
            datatype: "xml", xmlReader: { root: "Products", row: "Product", repeatitems: false, id: "ProductID" }
        });
    </script>
</asp:Content>
