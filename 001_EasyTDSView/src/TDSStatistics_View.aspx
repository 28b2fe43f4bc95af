<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSStatistics_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - TDS statistics</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblHead" runat="server" Text="Section" AssociatedControlID="rcbSection" /> <telerik:RadComboBox ID="rcbSection" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rcbSection_SelectedIndexChanged" />
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnNeedDataSource="dgData_NeedDataSource" OnItemDataBound="OnItemDataBound">
<MasterTableView><Columns>
<telerik:GridBoundColumn DataField="CodeClass" HeaderText="Code" />
<telerik:GridBoundColumn DataField="paymentAmount" HeaderText="Payments" />
<telerik:GridBoundColumn DataField="taxAmount" HeaderText="Tax" />
<telerik:GridBoundColumn DataField="balance" HeaderText="Balance" />
</Columns></MasterTableView>
</telerik:RadGrid>
<asp:Panel ID="pnlButton" runat="server"><hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" /></asp:Panel>
</form>
</body>
</html>
