<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataBase_Serialise" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Serialise database</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:RadioButton ID="rdoMs" runat="server" GroupName="engine" Text="SQL Server" />
<asp:RadioButton ID="rdoMy" runat="server" GroupName="engine" Text="MySQL" Checked="true" />
<table>
<tr><td><asp:Label ID="lbl1" runat="server" Text="SQL Server connection (schema)" /></td><td><asp:TextBox ID="txtMS_Db" runat="server" Width="500" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="MySQL connection (schema)" /></td><td><asp:TextBox ID="txtMY_Db" runat="server" Width="500" /></td></tr>
</table>
<asp:Button ID="btnSerializer" runat="server" OnClick="btnSerializer_Click" Text="Serialise schema" />
<table>
<tr><td><asp:Label ID="Label2" runat="server" Text="SQL Server connection (menus)" /></td><td><asp:TextBox ID="txtMS_Menu" runat="server" Width="500" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="MySQL connection (menus)" /></td><td><asp:TextBox ID="txtMY_Menu" runat="server" Width="500" /></td></tr>
<tr><td>Tables (comma separated)</td><td><input type="text" id="txtTables" size="60" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" OnClick="btnMenu" Text="Serialise tables" OnClientClick="document.getElementById('hdnTables').value=document.getElementById('txtTables').value;" />
<input type="hidden" id="hdnDB" runat="server" />
<input type="hidden" id="hdnTables" runat="server" />
</form>
</body>
</html>
