/*
 * Keys and values of the query contexts in BDOCorporationAssesment.cs. txtEngineType is the mode
 * key that the models' callers fill ("Mode"); False is the text of a false flag. The other values
 * are not part of this tree and hold their own names.
 */
namespace TdsBAL
{
    public static class Word
    {
        // keys
        public const string txtEngineType = "Mode";
        public const string txtIsFilter = "txtIsFilter";
        public const string txtChallanNumber = "txtChallanNumber";
        public const string txtValueFind = "txtValueFind";
        public const string txtYear = "txtYear";
        public const string txtAlias = "txtAlias";

        public const string False = "False";

        // engine types and texts
        public const string AssessmentCorporation = "AssessmentCorporation";
        public const string AssessmentCorporationDividend = "AssessmentCorporationDividend";
        public const string AssessmentCorporationDividendDetails = "AssessmentCorporationDividendDetails";
        public const string AssessmentCorporationOfficeHolderSalary = "AssessmentCorporationOfficeHolderSalary";
        public const string BDOS1Part2CorporationPaymentTable = "BDOS1Part2CorporationPaymentTable";
        public const string CorporationDeleteCheckUpdate = "CorporationDeleteCheckUpdate";
        public const string CorporationListMessageUpdate = "CorporationListMessageUpdate";
        public const string CorporationListTable = "CorporationListTable";
        public const string CorporationListUpdate = "CorporationListUpdate";
        public const string CorporationNoticeUpdate = "CorporationNoticeUpdate";
        public const string CorporationSelectMessageUpdate = "CorporationSelectMessageUpdate";
        public const string CorporationSelectTable = "CorporationSelectTable";
        public const string CorporationSelectUpdate = "CorporationSelectUpdate";
        public const string CorporationTinListUpdate = "CorporationTinListUpdate";
        public const string CorporationTinUpdate = "CorporationTinUpdate";
        public const string CorporationYearListUpdate = "CorporationYearListUpdate";
        public const string CorporationYearSelectUpdate = "CorporationYearSelectUpdate";
        public const string SendEmailListTable = "SendEmailListTable";
        public const string SendEmailListUpdate = "SendEmailListUpdate";
        public const string SendEmailUniqueMessageCreate = "SendEmailUniqueMessageCreate";
        public const string SendEmailUniqueMessageDelete = "SendEmailUniqueMessageDelete";
        public const string SendEmailUniqueMessageTable = "FETCH_USERROLES"; // the mode ManageRoles_Add sends
        public const string SendEmailUniqueMessageUpdate = "SendEmailUniqueMessageUpdate";
        public const string SendEmailUpdate = "SendEmailUpdate";
        public const string SpanGreen = "SpanGreen";
        public const string Corporationinitial = "Corporationinitial";
        public const string noCorporation = "noCorporation";
    }
}
