<%@ Page Inherits="System.Web.Mvc.ViewPage`1[[TestApp.Models.CaptchaData, TestApp]]" %>
<% using (Html.BeginForm()) { %>
    <p><img src="<%: Url.Action("Image") %>" alt="captcha" /></p>
    <p>Attempt: <%: Html.TextBoxFor(m => m.Attempt) %> <%: Html.ValidationMessageFor(m => m.Attempt) %></p>
    <p>Name: <%: Html.TextBoxFor(m => m.Name) %></p>
    <p>Comment: <%: Html.TextAreaFor(m => m.Comment) %></p>
    <input type="submit" name="submit" value="Submit" />
    <input type="submit" value="New image" />
<% } %>
