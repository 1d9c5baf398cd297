<%@ Application Inherits="TestApp.MvcApplication" %>
