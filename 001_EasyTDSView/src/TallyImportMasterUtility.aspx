<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TallyImportMasterUtility" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblSelectFile" runat="server" />
<telerik:RadAsyncUpload ID="uplFile" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" Text="Upload" />
<asp:Label ID="lblStatus" runat="server" />
<asp:Label ID="lblTDSYear" runat="server" />
<telerik:RadComboBox ID="ddlTDSYear" runat="server" />
<asp:Label ID="lblTAN" runat="server" />
<telerik:RadComboBox ID="ddlTan" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" Text="Submit" />
<asp:Button ID="btnSubmit2" runat="server" Text="Submit2" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
<telerik:RadComboBox ID="rcbDeducteeType" runat="server" />
</form>
</body>
</html>
