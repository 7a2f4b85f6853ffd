<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">AjaxImprovements</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>AjaxImprovements</h2>
    <p>Sent by serializeGridData: <code id="request"></code></p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "AjaxImprovements",
            colModel: productColumns,
            serializeGridData: function (postData) { $("#request").text($.param(postData)); return postData; }
        });
    </script>
</asp:Content>
