<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">FormNavigation</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>FormNavigation</h2>
    <p>Select a row and press the view button of the pager; the form's arrows step from row to row.</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "FormNavigation",
            colModel: productColumns
        });
        $("#list").jqGrid("navGrid", "#pager", { edit: false, add: false, del: false, search: false, view: true });
    </script>
</asp:Content>
