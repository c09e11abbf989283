<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html><body><h2>Sorry, an error occurred while processing your request.</h2></body></html>
