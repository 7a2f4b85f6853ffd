<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">CustomInputElement</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>CustomInputElement</h2>
    <p>Click a price to edit it in a number input.</p>
    <table id="list"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $("#list").jqGrid({
            url: "<%= Url.Action("List") %>", pager: "#pager", sortname: "ProductID", caption: "CustomInputElement",
            colModel: editableProductColumns({}, {
                edittype: "custom", editoptions: {
                    custom_element: function (value) { return $('<input type="number" step="0.01" min="0" />').val(value)[0]; },
                    custom_value: function (element, operation, value) {
                        return operation === "get" ? $(element).val() : $(element).val(value);
                    }
                }
            }),
            cellEdit: true, cellsubmit: "clientArray"
        });
    </script>
</asp:Content>
