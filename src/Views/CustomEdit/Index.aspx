<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">CustomEdit</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>CustomEdit</h2>
    <p><button type="button" data-method="editRow">Edit</button> <button type="button" data-method="saveRow">Save</button>
        <button type="button" data-method="restoreRow">Cancel</button> the selected row</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "CustomEdit",
            colModel: editableProductColumns(), editurl: "<%= Url.Action("Edit") %>"
        });
        $("button[data-method]").click(function () {
            $("#list").jqGrid($(this).data("method"), $("#list").jqGrid("getGridParam", "selrow"));
        });
    </script>
</asp:Content>
