namespace TdsBAL.DomainObjects
{
    // Result sets and fields of the challan page. M_TDSChallan saves on BoundDT "Create"/"Update"
    // and reads the allocation rows from Hash["Details"].
    public static class ResultSets
    {
        public const string Challan_Create = "Create";
        public const string Challan_Update = "Update";
        public const string Challan_UpdateLT = "Details";
        public const string Challan_Add = "Challan_Add";
        public const string Challan_GetDeducteeList = "Challan_GetDeducteeList";
        public const string Challan_View_DropDown = "Challan_View_DropDown";
        public const string Tax_Section_View_DD = "Tax_Section_View_DD";
        public const string Challan_UpdateBsrCode = "Challan_UpdateBsrCode";
        public const string Challan_UpdateCIN = "Challan_UpdateCIN";
        public const string Challan_UpdateChallanAmount = "Challan_UpdateChallanAmount";
        public const string Challan_UpdateChallanDate = "Challan_UpdateChallanDate";
        public const string Challan_UpdateChallanSerialNo = "Challan_UpdateChallanSerialNo";
        public const string Challan_UpdateChallanType = "Challan_UpdateChallanType";
        public const string Challan_UpdateChequeNo = "Challan_UpdateChequeNo";
        public const string Challan_UpdateDate = "Challan_UpdateDate";
        public const string Challan_UpdateDepositor = "Challan_UpdateDepositor";
        public const string Challan_UpdateDrawnOn = "Challan_UpdateDrawnOn";
        public const string Challan_UpdateEduCess = "Challan_UpdateEduCess";
        public const string Challan_UpdateFeesAmt = "Challan_UpdateFeesAmt";
        public const string Challan_UpdateIncomeTax = "Challan_UpdateIncomeTax";
        public const string Challan_UpdateInterest = "Challan_UpdateInterest";
        public const string Challan_UpdateMakerReference = "Challan_UpdateMakerReference";
        public const string Challan_UpdateMinorHead = "Challan_UpdateMinorHead";
        public const string Challan_UpdateNetAmount = "Challan_UpdateNetAmount";
        public const string Challan_UpdateOtherTax = "Challan_UpdateOtherTax";
        public const string Challan_UpdatePaymentMode = "Challan_UpdatePaymentMode";
        public const string Challan_UpdateQE1Interest = "Challan_UpdateQE1Interest";
        public const string Challan_UpdateQE1Other = "Challan_UpdateQE1Other";
        public const string Challan_UpdateQE2Interest = "Challan_UpdateQE2Interest";
        public const string Challan_UpdateQE2Other = "Challan_UpdateQE2Other";
        public const string Challan_UpdateQE3Interest = "Challan_UpdateQE3Interest";
        public const string Challan_UpdateQE3Other = "Challan_UpdateQE3Other";
        public const string Challan_UpdateQE4Interest = "Challan_UpdateQE4Interest";
        public const string Challan_UpdateQE4Other = "Challan_UpdateQE4Other";
        public const string Challan_UpdateSurCharge = "Challan_UpdateSurCharge";
    }
}
