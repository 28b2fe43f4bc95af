<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataBase_Serialise" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:RadioButton ID="rdoMs" runat="server" />
<asp:RadioButton ID="rdoMy" runat="server" />
<asp:Label ID="lbl1" runat="server" />
<asp:TextBox ID="txtMS_Db" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:TextBox ID="txtMY_Db" runat="server" />
<asp:Button ID="btnSerializer" runat="server" OnClick="btnSerializer_Click" Text="Serializer" />
<asp:Label ID="Label2" runat="server" />
<asp:TextBox ID="txtMS_Menu" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:TextBox ID="txtMY_Menu" runat="server" />
<asp:Button ID="Button1" runat="server" Text="Button1" />
<input type="hidden" id="hdnDB" runat="server" />
<input type="hidden" id="hdnTables" runat="server" />
</form>
</body>
</html>
