<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">UsingEvents</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>UsingEvents</h2>
    <p>Select a row to edit it; Enter saves, Esc cancels.</p>
    <ul id="events"></ul>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "UsingEvents",
            colModel: editableProductColumns(), editurl: "<%= Url.Action("Edit") %>",
            onSelectRow: function (id) {
                $(this).jqGrid("editRow", id, {
                    keys: true,
                    oneditfunc: function (rowId) { log("Editing row " + rowId); },
                    aftersavefunc: function (rowId) { log("Saved row " + rowId); },
                    afterrestorefunc: function (rowId) { log("Cancelled row " + rowId); }
                });
            }
        });
        function log(text) { $("<li></li>").text(text).appendTo("#events"); }
    </script>
</asp:Content>
