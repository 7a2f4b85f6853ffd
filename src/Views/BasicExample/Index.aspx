<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">BasicExample</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>BasicExample</h2>
    <p>Select a row to edit it; Enter saves, Esc cancels.</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "BasicExample",
            colModel: editableProductColumns(), editurl: "<%= Url.Action("Edit") %>",
            onSelectRow: function (id) {
                if (id !== lastId) { $(this).jqGrid("restoreRow", lastId); lastId = id; }
                $(this).jqGrid("editRow", id, true);
            }
        });
        var lastId;
    </script>
</asp:Content>
