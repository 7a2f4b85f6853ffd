<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">ColumnValidation</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>ColumnValidation</h2>
    <p>Click a name or a price to edit it: the name is required, and the price must be a number.</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "ColumnValidation",
            colModel: editableProductColumns({ editrules: { required: true } }, { editrules: { number: true } }),
            cellEdit: true, cellsubmit: "clientArray"
        });
    </script>
</asp:Content>
