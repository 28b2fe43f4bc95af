<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ProgressBarStatus" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Progress status</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
