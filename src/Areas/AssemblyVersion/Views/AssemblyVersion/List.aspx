<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% foreach (System.Reflection.AssemblyName assembly in (System.Array)Model) { %><p><%: assembly.Name %> <%: assembly.Version %></p><% } %>
</asp:Content>