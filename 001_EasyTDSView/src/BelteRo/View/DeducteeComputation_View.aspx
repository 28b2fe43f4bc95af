<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRo.View.DeducteeComputation_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Deductee computations</title><script src="../../Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblBranch" runat="server" />
<telerik:RadComboBox ID="CboBranch" runat="server" />
<asp:CheckBox ID="chkShowDeductee" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadComboBox ID="cboSection" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick"><Items>
<telerik:RadToolBarButton Text="Reports"><ItemTemplate>
<telerik:RadMenu ID="rmFilter" runat="server" OnItemClick="rmFilter_ItemClick"><Items><telerik:RadMenuItem Text="Form 16"><Items><telerik:RadMenuItem /><telerik:RadMenuItem /></Items></telerik:RadMenuItem></Items></telerik:RadMenu>
<telerik:RadDatePicker ID="txtFromDate" runat="server" /> <telerik:RadDatePicker ID="txtToDate" runat="server" />
<asp:Button ID="btnFilter" runat="server" Text="Show" OnClick="btnFilter_OnClick" />
</ItemTemplate></telerik:RadToolBarButton>
</Items></telerik:RadToolBar>
<asp:HiddenField ID="hdnDeducteeID" runat="server" />
<asp:HiddenField ID="hdnTanRegID" runat="server" />
</form>
</body>
</html>
