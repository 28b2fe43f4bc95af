<%@ Page Language="C#" %>
<% TdsBAL.Globals.Users.AssessmentYear = 20242025; Response.Write("year set"); %>
