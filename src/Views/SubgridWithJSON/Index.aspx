<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">SubgridWithJSON</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>SubgridWithJSON</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "CategoryID", caption: "SubgridWithJSON",
            colModel: categoryColumns,
            subGrid: true, subGridRowExpanded: expandIntoGrid("<%= Url.Action("Sub") %>", "CategoryID")
        });
    </script>
</asp:Content>
