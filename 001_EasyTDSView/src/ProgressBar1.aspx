<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ProgressBar1" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>Progress</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<input type="hidden" id="hdnClose" runat="server" />
<asp:Label ID="lblStatus" runat="server"><span id="StatusCode"></span><br /><span id="StatusName"></span></asp:Label>
<div style="width:300px;border:1px solid #888"><div id="ProgBar" style="width:0%;background:#4a4;height:12px"></div></div>
<asp:Label ID="lblPerc" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Close" OnClientClick="EasyTDS.progress.close(); return false;" />
<iframe id="frmStatus" style="display:none"></iframe>
</form>
</body>
</html>
