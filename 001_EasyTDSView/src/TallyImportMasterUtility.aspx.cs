// TallyImportMasterUtility.aspx.cs
// EasyTDS.View.TallyImportMasterUtility

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyTDS.Utils;
using HelperLib;
// using HelperLib.Attributes; (namespace not in the project)
using HelperLib.Conversion;
using HelperLib.Data;
using HelperLib.Enums;
// using HelperLib.Excel; (namespace not in the project)
using HelperLib.Extensions;
// using HelperLib.Ext_ADONET; (namespace not in the project)
using HelperLib.View;
using Telerik.Web.UI;
using TdsBAL;
using TdsBAL.DataImport;
using TdsBAL.Globals;
using TdsBAL.Model;
// using TdsBAL.ReportEngine; (namespace not in the project)
// using TdsBAL.Transaction; (namespace not in the project)
using TdsBAL.Utils;
using System.Xml;
// using TdsBAL.TDS26Q; (namespace not in the project)

namespace EasyTDS.View
{
    public partial class TallyImportMasterUtility : BasePage, IView
    {
        /// <summary>
        /// App-relative upload folder; btnUpload_Click maps it to a physical path with
        /// Server.MapPath on each upload and saves every uploaded file into it.
        /// </summary>
        public static string TargetFolder = "~/UploadFile/";

        /// <summary>
        /// Kept in ViewState, so the saved file name lasts across postbacks of this page.
        /// btnUpload_Click clears it to empty when an upload fails.
        /// </summary>
        public string UploadedFileName
        {
            get { return ViewState["UploadedFileName"].C2Str(); }
            set { ViewState["UploadedFileName"] = value; }
        }

        public DataTable dtLedgerName
        {
            get { return ((DataTable)ViewState["dtLedgerName"]); }
            set { ViewState["dtLedgerName"] = value; }
        }

        public int ItemID
        {
            get
            {
                return QS("key").C2Int();
            }
        }

        public string PageType
        {
            get
            {
                return QS("type");
            }
        }

        /// <summary>
        /// Passed to GetPermissions on every request in Page_Load, before the layout is set.
        /// </summary>
        public string PgKey
        {
            get
            {
                return QS("pgkey");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and its model are rebuilt on every request, postbacks included, so
            // that SetComboData and the other handlers always have a Ctr to call.
            Ctr = new HelperLib.Controller.Controller(this);
            Ctr.DataModel = new TdsBAL.Model.M_TallyImportUtility();
            GetPermissions(PgKey);
            SetLayout();

            // The combos are filled only on the first request. Postbacks keep whatever selection
            // the user made.
            if (!IsPostBack)
            {
                SetComboData();
            }
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            if (uplFile.UploadedFiles.Count > 0)
            {
                try
                {
                    // The stored name is built from the company code, the time and the client's
                    // file name, and the extension is always forced to .xml. For example, company
                    // code ABC at 14:05:09 with "ledgers.txt" gives "ABC_14_05_09_ledgers.xml".
                    string path = Server.MapPath(TargetFolder);
                    string clientName = Path.GetFileName(uplFile.UploadedFiles[0].FileName);
                    string FileName = Path.GetFileName(Path.ChangeExtension(TdsBAL.Globals.Users.CompanyCode + "_" + DateTime.Now.ToString("HH_mm_ss") + "_" + clientName, ".xml"));
                    UploadedFileName = FileName;
                    string OutFile = Path.Combine(path, FileName);
                    // The trailing separator makes the prefix test match only paths inside the
                    // folder itself. A sibling folder such as "UploadFileX" does not pass. When
                    // the test fails, the throw lands in the catch below and the user sees
                    // "Invalid File Format".
                    string baseDir = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!Path.GetFullPath(OutFile).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidOperationException();
                    }
                    uplFile.UploadedFiles[0].SaveAs(OutFile, true);
                    SetTextData(lblStatus, uplFile.UploadedFiles[0].FileName + "   is uploaded.");
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities named in
                    // the uploaded document.
                    doc.XmlResolver = null;
                    string innerXml = string.Empty;
                    innerXml = File.ReadAllText(OutFile);
                    // These replacements run in order before parsing. Some characters are swapped
                    // for a character reference and others are dropped. The replacement two lines
                    // down only matches text produced by this first one, so the first must run
                    // before it.
                    innerXml = innerXml.Replace('\x97'.ToString(), "&#xe6;");
                    innerXml = innerXml.Replace('\x96'.ToString(), string.Empty);
                    innerXml = innerXml.Replace("&#xe6;" + '\x22', "&#xe6;");
                    innerXml = innerXml.Replace('\x93'.ToString(), string.Empty);
                    innerXml = innerXml.Replace('\xA0'.ToString(), string.Empty);
                    innerXml = innerXml.Replace('\x94'.ToString(), string.Empty);
                    innerXml = innerXml.Replace('\xef'.ToString(), string.Empty);
                    innerXml = innerXml.Replace('\xbf'.ToString(), string.Empty);
                    innerXml = innerXml.Replace('\xbd'.ToString(), string.Empty);
                    innerXml = innerXml.Replace('\uFFFD'.ToString(), string.Empty);
                    innerXml = innerXml.Replace('\xc2'.ToString(), string.Empty);
                    // LoadXml throws on malformed markup. That lands in the catch, which clears
                    // both the file name and the session document.
                    doc.LoadXml(innerXml);
                    // The parsed document waits in session until btnSubmit1_Click reads it. The
                    // upload must therefore happen before submit, or the import runs with an empty
                    // table.
                    Session["XML1"] = doc;
                }
                catch
                {
                    UploadedFileName = string.Empty;
                    Session.Remove("XML1");
                    SetTextData(lblStatus, "Invalid File Format");
                }
            }
        }

        private void ParseQuarterlyXML(XmlDocument doc, DataTable dtDeductee)
        {
            // Each ROOT/TABLE/ROW4 element that has a NAME_OF_THE_PARTY.LIST child becomes one row
            // of dtDeductee. Rows without that child are skipped.
            XmlNodeList nodeNameList = doc.SelectNodes("ROOT/TABLE/ROW4");
            if (nodeNameList != null && nodeNameList.Count > 0)
            {
                for (int i = 0; i < nodeNameList.Count; i++)
                {
                    XmlNode rowNode = nodeNameList[i];
                    if (rowNode != null)
                    {
                        XmlNode rowNodeLedgerName = rowNode.SelectSingleNode("NAME_OF_THE_PARTY.LIST");
                        if (rowNodeLedgerName != null)
                        {
                            DataRow dr = dtDeductee.NewRow();
                            // Column names used here must exist among the display names that
                            // btnSubmit1_Click copied into dtDeductee. A name missing from the
                            // table makes the DataRow indexer throw. The TAN comes from the TAN
                            // combo's current selection.
                            dr["TanNumber"] = ((ControlItem)(ddlTan.SelectedItem)).Text;
                            dr["Deductee Code"] = rowNodeLedgerName.InnerText;
                            dr["DeducteeCatName"] = C.Attr(rowNode, "V_TYPE_OF_PARTY");

                            if (!C.IsBlank(rowNodeLedgerName.InnerText))
                            {
                                // Only names longer than three characters are tested. For those,
                                // the upper-cased fourth character picks the type. For example,
                                // "ABCPX" gives "P", which selects central government. Shorter
                                // non-blank names give an empty string and fall to "Other".
                                string public_Pvt_Pub_Sector_Others = rowNodeLedgerName.InnerText.Length > 3 ? rowNodeLedgerName.InnerText.ToUpper().Substring(3, 1) : string.Empty;
                                if (public_Pvt_Pub_Sector_Others == "P")
                                {
                                    var itemToSelect = rcbDeducteeType.FindItemByText("Govt - Central Government");
                                    dr["DeducteeType"] = itemToSelect.Text;
                                }
                                else if (public_Pvt_Pub_Sector_Others == "F")
                                {
                                    var itemToSelect = rcbDeducteeType.FindItemByText("Govt - State Government");
                                    dr["DeducteeType"] = itemToSelect.Text;
                                }
                                else if (public_Pvt_Pub_Sector_Others == "R")
                                {
                                    {
                                        var itemToSelect = rcbDeducteeType.FindItemByText("Res. Indian Company");
                                        dr["DeducteeType"] = itemToSelect.Text;
                                    }
                                }
                                else
                                {
                                    var itemToSelect = rcbDeducteeType.FindItemByText("Other");
                                    dr["DeducteeType"] = itemToSelect.Text;
                                }
                            }
                            else if (!C.IsBlank(C.Attr(rowNode, "V_TYPE_OF_PARTY")))
                            {
                                string DeductorName = C.Attr(rowNode, "V_TYPE_OF_PARTY").ToUpper();
                                // The match is a substring test on upper-cased text. For example,
                                // "State Corporation" contains "CORPORATION" and is classed as
                                // central government. Anything without a listed keyword becomes
                                // "Other".
                                if (DeductorName.Contains("GOVT") || DeductorName.Contains("INTERNATIONAL") || DeductorName.Contains("MINISTRY") || DeductorName.Contains("CORPORATION") || DeductorName.Contains("CENTRAL"))
                                {
                                    var itemToSelect = rcbDeducteeType.FindItemByText("Govt - Central Government");
                                    dr["DeducteeType"] = itemToSelect.Text;
                                }
                                else
                                {
                                    var itemToSelect = rcbDeducteeType.FindItemByText("Other");
                                    dr["DeducteeType"] = itemToSelect.Text;
                                }
                            }
                            else
                            {
                                var itemToSelect = rcbDeducteeType.FindItemByText("Other");
                                dr["DeducteeType"] = itemToSelect.Text;
                            }

                            // Address and contact person are optional. When their elements are
                            // missing, the columns stay DBNull.
                            XmlNode NodeComprehensiveAddress = rowNode.SelectSingleNode("FULLADDRESS.LIST");
                            if (NodeComprehensiveAddress != null)
                            {
                                dr["ComprehensiveAddress"] = NodeComprehensiveAddress.InnerText;
                            }
                            XmlNode NodePersonToContact = rowNode.SelectSingleNode("PERSON_TO_CONTACT.LIST");
                            if (NodePersonToContact != null)
                            {
                                dr["PersonToContact"] = NodePersonToContact.InnerText;
                            }
                            XmlNodeList NodeContact = rowNode.SelectNodes("CONTACT.LIST");
                            if (NodeContact != null && NodeContact.Count > 0)
                            {
                                // CONTACT.LIST entries are mapped by position: the first to Phone,
                                // second Mobile, third Email, fourth Fax and fifth AccountNumber.
                                // The loop stops after the fifth, so any further entries are
                                // ignored. With fewer entries, the later columns stay unset.
                                for (int j = 0; j < NodeContact.Count; j++)
                                {
                                    if (j == 0)
                                    {
                                        dr["Phone"] = NodeContact[j].InnerText;
                                        continue;
                                    }
                                    if (j == 1)
                                    {
                                        dr["Mobile"] = NodeContact[j].InnerText;
                                        continue;
                                    }
                                    if (j == 2)
                                    {
                                        dr["Email"] = NodeContact[j].InnerText;
                                        continue;
                                    }
                                    if (j == 3)
                                    {
                                        dr["Fax"] = NodeContact[j].InnerText;
                                        continue;
                                    }
                                    if (j == 4)
                                    {
                                        dr["AccountNumber"] = NodeContact[j].InnerText;
                                        break;
                                    }
                                }
                            }
                            dtDeductee.Rows.Add(dr);
                        }
                    }
                }
            }
        }

        private void SetComboData()
        {
            System.Collections.Generic.Dictionary<string, object> d = new System.Collections.Generic.Dictionary<string, object>();
            d["Mode"] = "SHOW";
            // The code reads assessment years from table 1, TANs from table 5 and deductee
            // categories from table 2 of the set returned for mode "SHOW". These positions must
            // match what the model returns.
            LiteSet ls = Ctr.ToSet(d);

            LiteTable tblYear = ls.Tables[1];
            if (tblYear.Rows.Count > 0)
            {
                EasyTDS.Utils.DynamicCombo.SetComboAttribute(ddlTDSYear, tblYear, "Id", "AssessmentYear", "AssessmentYear");
                // The year is fixed to the logged-in user's assessment year and the combo is
                // disabled, so the user cannot pick another.
                SetTextData(ddlTDSYear, TdsBAL.Globals.Users.AssessmentYear);
                ddlTDSYear.Enabled = false;
            }

            LiteTable tblTan = ls.Tables[5];
            if (tblTan.Rows.Count > 0)
            {
                EasyTDS.Utils.DynamicCombo.SetComboAttribute(ddlTan, tblTan, "TanId", "TanNo");
            }

            ////=============================  Start Deductee Type ==================
            LiteTable TblDeducteeCategory = ls.Tables[2];
            if (TblDeducteeCategory.Rows.Count > 0)
            {
                // ParseQuarterlyXML looks up deductee types by text in this combo, so the category
                // list must contain the texts it searches for.
                EasyTDS.Utils.DynamicCombo.SetComboAttribute(rcbDeducteeType, TblDeducteeCategory, "CategoryId", "Category");
            }
        }

        /// <summary>
        /// Part of IView: messages raised through the controller are shown in ActionMessage1.
        /// </summary>
        public void Notify(string Message, string Key, Result Res, string Operation)
        {
            this.ShowMessage(ActionMessage1, Res, Message, Key, Operation);
        }

        public void SetLayout()
        {
        }

        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            TdsBAL.DataImport.TblDeducteeNew td = new TblDeducteeNew();
            {
                // Import mode is set to "EXCEL", so the parsed Tally rows go through the same
                // DtExcel path as spreadsheet data.
                td.ImportMode = "EXCEL";
                int tanId = ((ControlItem)(ddlTan.SelectedItem)).Value.C2Int();
            }

            DataTable dtDeductee = new DataTable();

            // The table's columns copy the display names of td.Columns. ParseQuarterlyXML fills
            // cells by these names, so both must agree.
            for (int i = 0; i < td.Columns.Count; i++)
            {
                DataColumn column = new DataColumn();
                column.ColumnName = td.Columns[i].DisplayName;
                dtDeductee.Columns.Add(column);
            }
            // If no document is in session, because nothing was uploaded or the upload failed,
            // dtDeductee stays empty and is still handed to Insert.
            if (Session["XML1"] is XmlDocument)
            {
                ParseQuarterlyXML((XmlDocument)Session["XML1"], dtDeductee);
            }
            td.DtExcel = dtDeductee;
            bool res;
            // Insert reports its outcome through the out flag. Only that flag decides whether the
            // success or the failure message is shown.
            td.Insert(out res);
            if (res)
            {
                this.ShowMessage(ActionMessage1, Result.Success, "Data Import Success.");
            }
            else
            {
                this.ShowMessage(ActionMessage1, Result.Warning, "Data Import Fail.");
            }
        }
    }
}
