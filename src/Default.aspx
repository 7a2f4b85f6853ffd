<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="jqMvcGrid._Default" %>
<%-- _Default hands the request to MVC, which shows the home page. --%>
