<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html><head><title><%= ViewData["Title"] %></title></head>
<body><h2><%= Html.Encode(ViewData["Message"]) %></h2>
<table>
<tr><% foreach (var column in new[] { "EmployeeID", "FirstName", "LastName" }) { %><th><%= Html.ActionLink(column, "Sort", new { columnName = column }) %></th><% } %></tr>
<% int i = 0; foreach (LargeEmployee e in (IQueryable)Model) { var itemIndex = (i++).ToString(); %>
<% if (itemIndex.Equals(Session["ItemToEdit"])) { %>
<tr><td colspan="4"><form method="post" action="<%= Url.Action("Update") %>">
<%= Html.TextBox("EmployeeID", e.EmployeeID) %><%= Html.TextBox("FirstName", e.FirstName) %><%= Html.TextBox("LastName", e.LastName) %>
<input type="submit" value="Update" /> <%= Html.ActionLink("Cancel", "Cancel") %></form></td></tr>
<% } else { %>
<tr<%= itemIndex.Equals(Session["ItemToSelect"]) ? " style=\"background:yellow\"" : "" %>><td><%= e.EmployeeID %></td><td><%= Html.Encode(e.FirstName) %></td><td><%= Html.Encode(e.LastName) %></td>
<td><%= Html.ActionLink("Select", "Select", new { itemIndex }) %> <%= Html.ActionLink("Edit", "Edit", new { itemIndex, id = e.EmployeeID }) %> <%= Html.ActionLink("Delete", "Delete", new { id = e.EmployeeID }) %></td></tr>
<% } } %>
</table>
<% if (Session["InitInsert"] != null) { %>
<form method="post" action="<%= Url.Action("Insert") %>">
<%= Html.TextBox("EmployeeID") %><%= Html.TextBox("FirstName") %><%= Html.TextBox("LastName") %>
<input type="submit" value="Insert" /> <%= Html.ActionLink("Cancel", "CancelInsert") %></form>
<% } else { %><%= Html.ActionLink("Add new", "InitInsert") %><% } %>
<p><% int count = ((IQueryable<LargeEmployee>)Session["Employees"]).Count(), size = (int)Session["PageSize"];
for (int p = 0; p * size < count; p++) { %><%= Html.ActionLink((p + 1).ToString(), "Page", new { index = p }) %> <% } %></p>
<%= Html.ActionLink("About", "About") %>
</body></html>
