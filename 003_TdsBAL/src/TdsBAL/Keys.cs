/*
 * Keys, commands and texts that the region, print and import-progress pages use. The report
 * parameters are read from the query string that the report pages build
 * ("reportname=...&reportParams=<key>"). Other values hold their own names.
 */
namespace TdsBAL
{
    public static class Keys
    {
        public static class Common
        {
            // keys of the dictionaries handed to the models and of the grid answers
            public const string Command = "Command";
            public const string Key01 = "Key01";
            public const string Key02 = "Key02";
            public const string GridId = "GridId";
            public const string GridCommand = "GridCommand";
            public const string GridData = "GridData";
            public const string Result = "Result";
            public const string Message = "Message";
            public const string TotalRecords = "TotalRecords";

            // command values
            public const string Cmd_Load = "Cmd_Load";
            public const string Cmd_Execute = "Cmd_Execute";
            public const string Cmd_View = "Cmd_View";
            public const string Cmd_Delete = "Cmd_Delete";
            public const string Cmd_Print = "Cmd_Print";

            // Response.CacheControl accepts only public, private and no-cache
            public const string OnNoStore = "no-cache";
            public const string Chr34 = "\"";
            public const string Tbl = "Tbl";
        }

        public static class CmdParams
        {
            // query-string keys
            public const string K_itemid = "itemid";
            public const string K_pagetype = "pagetype";

            // page types and grid command
            public const string K_edit = "edit";
            public const string K_delete = "delete";
            public const string K_command = "command";

            // captions of the submit button
            public const string K_saveprefs = "Save";
            public const string K_updateprefs = "Update";
        }

        public static class Region
        {
            public const string Code = "Code";
            public const string Name = "Name";
            public const string KeyName = "Region";
            public const string FormName = "Region";
            public const string CodeRule = "Region Code";
            public const string NameRule = "Region Name";
        }

        public static class RepParams
        {
            public const string R_Name = "reportname";
            public const string R_Key = "reportParams";
            public const string R_Type = "reportType";
            public const string R_QueryClass = "queryClass";
            public const string R_IsFromSP = "fromSP";
            public const string R_IsSoftCopyServe = "softCopy";
        }

        public static class CheckValues
        {
            public const string No_RepMode = "No_RepMode";
        }

        public static class Import
        {
            // query-string key of the import whose progress is shown
            public const string Status = "Status";
            public const string Code = "Code";
            public const string Name = "Name";

            // ids of the status elements in the progress frame
            public const string StatusCode = "StatusCode";
            public const string StatusName = "StatusName";

            // client-script keys, and the script that sets the bar's width (the page adds "<n>%'; }")
            public const string ShowStatus = "ShowStatus";
            public const string ProgBar = "ProgBar";
            public const string JsProgBar = "if (top.frames['progress'] != null) { top.frames['progress'].document.all['ProgBar'].style.width = '";
        }
    }
}
