<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">NewInVersion36</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>NewInVersion36</h2>
    <% Html.RenderPartial("Links", new[] { "AjaxImprovements", "ColumnValidation", "CustomInputElement", "DragAndDropRows", "NewAPI", "RTLSupport", "ResizingGrid", "SortableRows", "SummaryFooterRow", "TrueScrollingRows", "ViewSortableColumns" }); %>
</asp:Content>
