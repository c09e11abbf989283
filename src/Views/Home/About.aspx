<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html><head><title><%= ViewData["Title"] %></title></head>
<body><h2>About</h2><%= Html.ActionLink("Home", "Index") %></body></html>
