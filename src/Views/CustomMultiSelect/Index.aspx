<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">CustomMultiSelect</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>CustomMultiSelect</h2>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "CustomMultiSelect",
            colModel: productColumns, multiselect: true, multiboxonly: true
        });
    </script>
</asp:Content>
