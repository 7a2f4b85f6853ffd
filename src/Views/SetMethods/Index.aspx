<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">SetMethods</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>SetMethods</h2>
    <p><button type="button" id="caption">Change the caption</button></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "SetMethods",
            colModel: productColumns
        });
        $("#caption").click(function () { $("#list").jqGrid("setCaption", "Caption set at " + new Date().toLocaleTimeString()); });
    </script>
</asp:Content>
