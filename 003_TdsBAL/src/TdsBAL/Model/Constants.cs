/*
 * Keys, commands, captions and text pieces of the branch, certificate, register, section-number and
 * import pages. It stands in TdsBAL.Model because every page that uses it imports that namespace.
 * The models that read these keys read them through hidden strings, so the keys carry their own
 * names; the report pieces follow the query string that the other report pages build.
 */
namespace TdsBAL.Model
{
    public static class Constants
    {
        // key of the mode and its values
        public const string MODE = "Mode";
        public const string LOAD = "LOAD";
        public const string UPDATE = "UPDATE";
        public const string LIST = "LIST";
        public const string _DETAILS = "_DETAILS";
        public const string _DEDUCTEE = "_DEDUCTEE";
        public const string _PRINT_CERTIFICATE = "_PRINT_CERTIFICATE";
        public const string Create = "Create";
        public const string Update = "Update";
        public const string GetCertificateRelevantData = "GetCertificateRelevantData";
        public const string GetDeductee = "GetDeductee";
        public const string GetSectionId = "GetSectionId";
        public const string ALL = "ALL";
        public const string COLLECTION = "COLLECTION";

        // page types (query string), grid commands and callers
        public const string ADD = "Add";
        public const string VIEW = "View";
        public const string CHANGE = "Change";
        public const string DELETE = "Delete";
        public const string DATA = "Data";
        public const string AUDIT = "Audit";
        public const string REGISTER = "Register";

        // button captions
        public const string SUBMIT = "Submit";
        public const string Caption_Save = "Save";
        public const string Caption_Update = "Update";

        public static class ButtonNames
        {
            public const string Save = "Save";
            public const string Submit = "Submit";
        }

        // query-string keys
        public const string ITEMCODE = "ITEMCODE";
        public const string INIT = "INIT";
        public const string _CALLER = "_CALLER";
        public const string _PGKEY = "_PGKEY";

        public static class ObjectSecurity
        {
            public const string DataImport = "DataImport";
        }

        // dictionary keys and the columns of the tables the models return
        public const string ID = "ID";
        public const string CODE = "CODE";
        public const string NAME = "NAME";
        public const string REG_CODE = "REG_CODE";
        public const string ADDRESS1 = "ADDRESS1";
        public const string ADDRESS2 = "ADDRESS2";
        public const string ADDRESS3 = "ADDRESS3";
        public const string ADDRESS4 = "ADDRESS4";
        public const string CITY = "CITY";
        public const string ZIPCODE = "ZIPCODE";
        public const string STATE = "STATE";
        public const string COUNTRY = "COUNTRY";
        public const string TANCODE = "TANCODE";
        public const string TAN_CODE = "TAN_CODE";
        public const string TANNO = "TANNO";
        public const string COMPANYID = "COMPANYID";
        public const string USER = "USER";
        public const string _STARTDATE = "_STARTDATE";
        public const string _TODATE = "_TODATE";
        public const string _INTEREST = "_INTEREST";
        public const string _CERTIFICATENOTISSUED = "_CERTIFICATENOTISSUED";
        public const string LIST1 = "LIST1";
        public const string TAN_LIST = "TAN_LIST";
        public const string ACODE = "ACODE";
        public const string ANAME = "ANAME";
        public const string TXTGRIDDATA = "TXTGRIDDATA";
        public const string VALGRIDDATA = "VALGRIDDATA";

        // keys of the grid answers
        public const string GRID = "GRID";
        public const string CMD = "CMD";
        public const string RESULT = "RESULT";
        public const string MESSAGE = "MESSAGE";
        public const string COUNT = "COUNT";

        // attributes of the region combo
        public const string AUTH = "AUTH";
        public const string ACCESS_CODE = "ACCESS_CODE";

        // field titles of the validators (also the section key) and window names
        public const string _SECTION = "Section";
        public const string _REGION = "Region";
        public const string _TAN = "TAN";
        public const string __BRANCHCODE__ = "Branch Code";
        public const string __BRANCHNAME__ = "Branch Name";
        public const string _BRANCH = "Branch";
        public const string _CERTIFICATE = "Certificate";
        public const string _CERTIFICATE_NOTISSUED = "CertificateNotIssued";

        public static class Template
        {
            public const string TemplateId = "TemplateId";
        }

        // list texts and messages
        public const string SELECT = "--Select--";
        public const string EASYTDS_ID = "EASYTDS_ID";
        public const string _SECTION_SELECT = "Please select a section.";
        public const string Empty = "";
        public const string Hypen = " - ";
        public const string Q1 = "Q1";
        public const string Q2 = "Q2";
        public const string Q3 = "Q3";
        public const string Q4 = "Q4";

        // date pieces: "01-Jul-" + year, days + "-Sep-" + year; and the date format of the filters
        public const string July1 = "01-Jul-";
        public const string September = "-Sep-";
        public const string October1 = "01-Oct-";
        public const string December = "-Dec-";
        public const string January1 = "01-Jan-";
        public const string March = "-Mar-";
        public const string _DATE = "yyyy-MM-dd";

        // report launch: "reportname=<file>&reportParams=<key>&reportPath=~/Report/"
        public const string REPORT_PATH = "reportname=";
        public const string REPORT_PARAMETERS = "&reportParams=";
        public const string _TARGETWINDOW = "&reportPath=~/Report/";
        public const string REPORT_EXT = ".pdf";
        public const string _REPORT_CERTIFICATE = "Certificate_Register_AY_";
        public const string _REPORT_CERTIFICATE_SUMMARY = "Certificate_Register_Summary_AY_";
        public const string _REPORT_CERTIFICATE_NOTISSUED = "Certificate_Not_Issued_Register_AY_";
        public const string _REPORT_AUDIT = "Audit_Register_AY_";
        public const string _REPORT_AUDIT_DEDUCTEE = "Audit_Register_Deductee_AY_";

        public static class Transfield
        {
            public static class DeducteeTypes
            {
                public const string HASPAN = "HASPAN";
            }
        }
    }
}
