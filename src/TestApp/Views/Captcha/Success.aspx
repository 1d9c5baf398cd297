<%@ Page Inherits="System.Web.Mvc.ViewPage`1[[TestApp.Models.CaptchaData, TestApp]]" %>
<p>Name: <%: Model.Name %></p>
<p>Comment: <%: Model.Comment %></p>
<p><%: Html.ActionLink("Back", "Index") %></p>
