<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% foreach (string line in (string[])Model) { %><p><%: line %></p><% } %>
</asp:Content>