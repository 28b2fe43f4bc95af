/*
 * Imports vouchers from an uploaded accounting XML export into TDS transaction records. On the
 * first GET it loads ledger names and stored accounting tags, emits two JavaScript ledger arrays
 * for client script, and fills the year and TAN combos. An upload saves the file under the upload
 * folder, cleans its text and parses it. Each ENVELOPE then becomes one row of a session DataTable
 * with numbered Ledger/AmountOfLedger columns. Submitting reads that table and the session ledger
 * table back, picks a TDS ledger and a counter ledger per voucher, and inserts the resulting rows
 * in one call. The upload must come before the submit, which depends on the session keys XML_FILE,
 * BankMaster and BankLedger.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Xml;
using System.IO;
using System.Text;
using System.Linq;
using Telerik.Web.UI;
using TdsBAL;
using Globals = TdsBAL.Globals;
using TdsBAL.Model;
using HelperLib;
using HelperLib.Controller;
using HelperLib.Conversion;
using HelperLib.Data;
using TdsBAL.Core;
using TdsBAL.DataImport;
using HelperLib.Enums;
using EasyTDS.Utils;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.View;

namespace EasyTDS.View
{
    public partial class TallyImportUtility : BasePage, IView
    {
        /// <summary>
        /// App-relative upload folder, resolved with Server.MapPath on each upload; every saved
        /// file has to resolve inside it.
        /// </summary>
        public static string TargetFolder = "~/Upload/";

        /// <summary>
        /// Keeps the generated stored name of the last upload across postbacks through ViewState;
        /// the upload handler resets it to empty when saving or parsing fails.
        /// </summary>
        public string UploadedFileName
        {
            get
            {
                return ViewState["File_Name"].C2Str();
            }
            set
            {
                ViewState["File_Name"] = value;
            }
        }

        public DataTable dtLedgerName
        {
            get
            {
                return (DataTable)ViewState["LedgerName"];
            }
            set
            {
                ViewState["LedgerName"] = value;
            }
        }

        public int ItemID
        {
            get
            {
                return QS("ItemID").C2Int();
            }
        }

        public string PageType
        {
            get
            {
                return QS("PageType");
            }
        }

        /// <summary>
        /// Query-string key handed to GetPermissions on every request.
        /// </summary>
        public string PgKey
        {
            get
            {
                return QS("PgKey");
            }
        }

        /// <summary>
        /// Runs on every request, postbacks included, and builds a new Controller and data model
        /// each time because the handlers below call Ctr. The ledger mapping and combos load only
        /// on the first GET; later requests rely on view state for control contents.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TallyImportUtility();
            GetPermissions(PgKey);
            SetLayout();
            if (!IsPostBack)
            {
                LoadTallyMapping();
                FillCombo();
            }
        }

        /// <summary>
        /// Asks the controller for mode GetLedgerNames and expects two tables. Table 0 has
        /// LedgerName, TDSApplicable and SectionID; table 1 has AccountingTag. Table 1 becomes a
        /// comma list in txtGrossAmt, and table 0 is split into two client arrays and kept in
        /// Session["BankLedger"]. A null DataSet returns early and changes nothing.
        /// </summary>
        public void LoadTallyMapping()
        {
            Dictionary<string, object> Hash = new Dictionary<string, object>();
            Hash["Mode"] = "GetLedgerNames";
            DataSet dsTemp = Ctr.ToDataSet(Hash);
            if (dsTemp == null)
            {
                return;
            }
            DataTable dt = dsTemp.Tables[0];
            DataTable DtGrossAmounts = dsTemp.Tables[1];
            StringBuilder sbBank = new StringBuilder();
            StringBuilder sbNon = new StringBuilder();
            if (DtGrossAmounts != null && DtGrossAmounts.Rows.Count > 0)
            {
                string strGrossAmt = String.Empty;
                for (int i = 0; i < DtGrossAmounts.Rows.Count; i++)
                {
                    // Every tag is followed by a comma, so tags A and B build "A,B,"; the Trim on
                    // the next line drops the trailing comma, leaving "A,B".
                    strGrossAmt = strGrossAmt + C.Str(DtGrossAmounts.Rows[i]["AccountingTag"]) + ",";
                }
                SetTextData(txtGrossAmt, strGrossAmt.Trim(new char[1] { ',' }));
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow row = dt.Rows[j];
                    // ToLower makes the match case-insensitive; rows whose value is neither yes
                    // nor no go into neither array but stay in the session table.
                    string TDSApplicable = C.Str(row["TDSApplicable"]).ToLower();
                    if (TDSApplicable == "yes")
                    {
                        // Writes one object literal with label, value and data keys, each value
                        // escaped with JSEncode and single-quoted; the comma after each object is
                        // trimmed when the array is assembled.
                        sbBank.Append('{');
                        sbBank.Append("label: '" + row["LedgerName"].JSEncode() + "',");
                        sbBank.Append("value: '" + row["TDSApplicable"].JSEncode() + "',");
                        sbBank.Append("data:'" + row["SectionID"].JSEncode() + "',");
                        sbBank.Append("},");
                        continue;
                    }
                    if (TDSApplicable == "no")
                    {
                        // Ledgers marked no carry only a label.
                        sbNon.Append('{');
                        sbNon.Append("label: '" + row["LedgerName"].JSEncode() + "',");
                        sbNon.Append("},");
                    }
                }
                // Stored only when table 0 has rows; the submit handler looks up each voucher
                // ledger's TDSApplicable and SectionID in this table.
                Session["BankLedger"] = dt;
                // Trim first removes whitespace, then leading and trailing commas and spaces, so
                // two objects give [{...},{...}] with no dangling comma; addScriptTags is false
                // because the string already carries its own script element.
                string script = "<script type=\"text/javascript\">\r\n                        var availableBankLedgers =[" + sbBank.ToString().Trim().Trim(new char[2] { ',', ' ' }) + "];\r\n                        var availableNonBankLedgers =[" + sbNon.ToString().Trim().Trim(new char[2] { ',', ' ' }) + "];\r\n                        </script>";
                // A new Guid key means a repeat call in the same request, as the submit handler
                // makes, registers another block instead of being treated as a duplicate.
                ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), script, addScriptTags: false);
            }
        }

        /// <summary>
        /// Saves only the first uploaded file, reads it back as text, removes characters and entity
        /// text that would stop parsing, and loads it into an XmlDocument. On success the document
        /// goes to the import step and both mapping panels appear. Any exception from saving,
        /// cleaning, parsing or importing clears UploadedFileName and shows one generic format
        /// message.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // With no file selected, nothing happens and no status is shown.
            if (uplFile.UploadedFiles.Count <= 0)
            {
                return;
            }
            try
            {
                string TargetPath = Server.MapPath(TargetFolder);
                // The stored name joins the company code, a ddMMyyyyhhmmss timestamp and the
                // client file name with underscores, giving a shape like
                // CODE_ddMMyyyyhhmmss_report.xml; Path.GetFileName drops any directory part the
                // client sent.
                string FileName = (UploadedFileName = TdsBAL.Globals.Users.CompanyCode + "_" + DateTime.Now.ToString("ddMMyyyyhhmmss") + "_" + Path.GetFileName(uplFile.UploadedFiles[0].FileName));
                string pathFile = Path.GetFullPath(Path.Combine(TargetPath, FileName));
                // The full folder path is forced to end in exactly one separator, so the prefix
                // test below cannot match a sibling folder whose name only starts with the same
                // text.
                string basePath = Path.GetFullPath(TargetPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // A combined path that resolves outside the upload folder throws here; the catch
                // below reports it as an invalid file.
                if (!pathFile.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("Invalid file name.");
                }
                // overwrite: true replaces an existing file that has the same generated name.
                uplFile.UploadedFiles[0].SaveAs(pathFile, overwrite: true);
                // The status says uploaded before parsing starts; if parsing fails, the catch
                // replaces this text.
                SetTextData(lblStatus, uplFile.UploadedFiles[0].FileName + " file uploaded succesfully");
                XmlDocument reader = new XmlDocument();
                // With a null resolver, LoadXml does not fetch external DTDs or entities.
                reader.XmlResolver = null;
                string path = string.Empty;
                path = File.ReadAllText(pathFile);
                // The replacements run in order on the whole text. References starting &#4 are
                // first rewritten to the hex form &#x4, and the later replacement of &#x4 followed
                // by a double quote depends on that first step.
                path = path.Replace("&#4", "&#x4");
                // Each following Replace deletes one character or text fragment before parsing;
                // &nbsp; is removed because XML defines no such entity and LoadXml would reject
                // it.
                path = path.Replace("\u0096", string.Empty);
                path = path.Replace("&#x4" + '"', "&#x4");
                path = path.Replace("\u0093", string.Empty);
                path = path.Replace("\u00A0", string.Empty);
                path = path.Replace("\u0094", string.Empty);
                path = path.Replace("ï", string.Empty);
                path = path.Replace("¿", string.Empty);
                path = path.Replace("½", string.Empty);
                path = path.Replace("\uFFFD", string.Empty);
                path = path.Replace("Â", string.Empty);
                path = path.Replace("&nbsp;", string.Empty);
                // Malformed text throws here and ends in the catch, which blanks UploadedFileName.
                reader.LoadXml(path);
                Import_Excel_Tally_Xml(reader);
                divBnk.Visible = true;
                divSectn.Visible = true;
            }
            catch
            {
                UploadedFileName = string.Empty;
                SetTextData(lblStatus, "Only xml files with valid tally formats are allowed");
            }
        }

        /// <summary>
        /// Turns each ENVELOPE that has a BODY child into one row of dtExcel and gathers distinct
        /// ledger names into dtBankMaster. It then binds both ledger combos and the section list
        /// and stores the tables in session. Ledger data comes from the ledger entry list under
        /// BODY/DATA, while date, number and parties come from VOUCHER/VOUCHER.LIST under BODY.
        /// </summary>
        private void Import_Excel_Tally_Xml(XmlDocument source)
        {
            // Maps each ledger name to its generated BankID, so a name that appears in several
            // vouchers enters dtBankMaster only once.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            DataTable dtBankMaster = new DataTable();
            dtBankMaster.Columns.Add("BankName", typeof(string));
            dtBankMaster.Columns.Add("BankID", typeof(string));
            dtBankMaster.Columns.Add("BankBranchCode", typeof(string));
            dtBankMaster.Columns.Add("BankBranchName", typeof(string));
            dtBankMaster.Columns.Add("BatchNo", typeof(string));
            DataTable dtExcel = new DataTable();
            dtExcel.Columns.Add("ItemID", typeof(string));
            dtExcel.Columns.Add("Voucher_Date", typeof(string));
            dtExcel.Columns.Add("Voucher_No", typeof(string));
            dtExcel.Columns.Add("Debit_Party", typeof(string));
            dtExcel.Columns.Add("Credit_Party", typeof(string));
            dtExcel.Columns.Add("Party_Name", typeof(string));
            dtExcel.Columns.Add("PAN_NO", typeof(string));
            dtExcel.Columns.Add("Address", typeof(string));
            dtExcel.Columns.Add("Narration", typeof(string));
            dtExcel.Columns.Add("Bill_No", typeof(string));
            dtExcel.Columns.Add("Bill_Date", typeof(string));
            dtExcel.Columns.Add("Amount", typeof(string));
            // Typed int, unlike the other columns. It records how many ledger entries the voucher
            // had, and the submit handler loops that many times over the numbered columns.
            dtExcel.Columns.Add("CreditLedgerNumber", typeof(int));
            dtExcel.Columns.Add("ImportState", typeof(string));
            // //ENVELOPE matches at any depth, giving one row per matching element. With no
            // matches both tables stay empty, but the combos are still bound and the session
            // entries still overwritten.
            XmlNodeList xn = source.SelectNodes("//ENVELOPE");
            if (xn != null && xn.Count > 0)
            {
                try
                {
                    dic = new Dictionary<string, string>();
                    Guid guid = Guid.NewGuid();
                    string batchNo = guid.ToString();
                    for (int i = 0; i < xn.Count; i++)
                    {
                        DataRow dr = dtExcel.NewRow();
                        // Each row gets its own Guid as ItemID, unrelated to the page's
                        // query-string ItemID.
                        dr["ItemID"] = Guid.NewGuid().ToString();
                        XmlNode _xnBody = xn[i].SelectSingleNode("BODY");
                        if (_xnBody != null)
                        {
                            try
                            {
                                XmlNodeList _xnAllLedgers = _xnBody.SelectNodes("DATA/TALLYMESSAGE/VOUCHER/ALLLEDGERENTRIES.LIST");
                                // Vouchers with fewer than two entries get no ledger columns and
                                // leave CreditLedgerNumber unset, but still get a row with date,
                                // number and parties below.
                                if (_xnAllLedgers != null && _xnAllLedgers.Count >= 2)
                                {
                                    new Dictionary<string, int>();
                                    for (int j = 0; j < _xnAllLedgers.Count; j++)
                                    {
                                        string sLedgerName = string.Empty;
                                        double sLedgerAmount = 0;
                                        guid = Guid.NewGuid();
                                        guid.ToString();
                                        XmlNode _xnLedger = _xnAllLedgers[j];
                                        XmlNode _xnLedgerName = _xnLedger.SelectSingleNode("LEDGERNAME");
                                        if (_xnLedgerName != null)
                                        {
                                            sLedgerName = _xnLedgerName.InnerText;
                                        }
                                        // Blank names are kept out of the master list but are
                                        // still written into their numbered column.
                                        if (!C.IsBlank(sLedgerName) && !dic.ContainsKey(sLedgerName))
                                        {
                                            DataRow drNew = dtBankMaster.NewRow();
                                            drNew["BankName"] = sLedgerName;
                                            drNew["BankID"] = Guid.NewGuid().ToString();
                                            dtBankMaster.Rows.Add(drNew);
                                            dic.Add(sLedgerName, C.Str(drNew["BankID"]));
                                        }
                                        XmlNode _xnLedgerAmount = _xnLedger.SelectSingleNode("AMOUNT");
                                        if (_xnLedgerAmount != null)
                                        {
                                            // Converted with C.Dbl; a missing AMOUNT node leaves
                                            // 0.
                                            sLedgerAmount = C.Dbl(_xnLedgerAmount.InnerText);
                                        }
                                        dr["CreditLedgerNumber"] = _xnAllLedgers.Count;
                                        // Column pairs are added on demand, one pair per position,
                                        // so the table widens to fit the widest voucher. A first
                                        // voucher with 2 entries adds Ledger1/AmountOfLedger1 and
                                        // Ledger2/AmountOfLedger2, and a later one with 3 adds
                                        // only the third pair. The double amount is stored in a
                                        // string column.
                                        if (dtExcel.Columns.Contains("Ledger" + (j + 1)))
                                        {
                                            dr["Ledger" + (j + 1)] = sLedgerName;
                                            dr["AmountOfLedger" + (j + 1)] = sLedgerAmount;
                                        }
                                        else
                                        {
                                            dtExcel.Columns.Add("Ledger" + (j + 1), typeof(string));
                                            dtExcel.Columns.Add("AmountOfLedger" + (j + 1), typeof(string));
                                            dr["Ledger" + (j + 1)] = sLedgerName;
                                            dr["AmountOfLedger" + (j + 1)] = sLedgerAmount;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            string _sVDate = string.Empty;
                            string _sVNo = string.Empty;
                            string _sLedgerName = string.Empty;
                            string _sPartyName = string.Empty;
                            string _sBeneficiary = string.Empty;
                            XmlNode _xnElement = _xnBody;
                            // txtGrossAmt holds comma-separated tags. Each non-blank tag is tried
                            // as the XPath value/attr relative to BODY, where attr is the tag with
                            // its semicolons also removed. A later tag that matches overwrites an
                            // Amount set by an earlier one.
                            string[] acctags = txtGrossAmt.Text.Split(new char[1] { ',' });
                            for (int k = 0; k < acctags.Length; k++)
                            {
                                if (!acctags[k].IsBlank())
                                {
                                    string value = acctags[k].Replace("&nbsp;", string.Empty);
                                    string attr = value.Replace(";", string.Empty);
                                    // A tag that forms an invalid XPath throws; the catch skips
                                    // that tag and leaves Amount unchanged.
                                    try
                                    {
                                        XmlNode _xnGAmount = _xnElement.SelectSingleNode(value + "/" + attr);
                                        if (_xnGAmount != null)
                                        {
                                            dr["Amount"] = _xnGAmount.InnerText;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            // A missing node leaves its field empty instead of failing the row.
                            XmlNode _xnVoucherDate = _xnElement.SelectSingleNode("VOUCHER/VOUCHER.LIST/DATE");
                            if (_xnVoucherDate != null)
                            {
                                _sVDate = _xnVoucherDate.InnerText;
                            }
                            XmlNode _xnVoucherNo = _xnElement.SelectSingleNode("VOUCHER/VOUCHER.LIST/VOUCHERNUMBER");
                            if (_xnVoucherNo != null)
                            {
                                _sVNo = _xnVoucherNo.InnerText;
                            }
                            XmlNode _xnPartyName = _xnElement.SelectSingleNode("VOUCHER/VOUCHER.LIST/PARTYNAME");
                            if (_xnPartyName != null)
                            {
                                _sPartyName = _xnPartyName.InnerText;
                            }
                            // SelectSingleNode returns the first match, so this is the first
                            // ledger in the voucher's entry list.
                            XmlNode _xnLedgerName2 = _xnElement.SelectSingleNode("VOUCHER/VOUCHER.LIST/ALLLEDGERENTRIES.LIST/LEDGERNAME");
                            if (_xnLedgerName2 != null)
                            {
                                _sLedgerName = _xnLedgerName2.InnerText;
                            }
                            XmlNode _xnLedgerName3 = _xnElement.SelectSingleNode("VOUCHER/VOUCHER.LIST/ALLLEDGERENTRIES.LIST/BANKALLOCATIONS.LIST/BENEFICIARYACCOUNTNAME");
                            if (_xnLedgerName3 != null)
                            {
                                _sBeneficiary = _xnLedgerName3.InnerText;
                            }
                            // The submit handler reads ImportState back as the debit party name
                            // and Credit_Party as the deductee name, so these assignments and that
                            // code have to change together.
                            dr["Voucher_Date"] = _sVDate;
                            dr["Voucher_No"] = _sVNo;
                            dr["Debit_Party"] = _sLedgerName;
                            dr["Credit_Party"] = _sPartyName;
                            dr["ImportState"] = _sBeneficiary;
                            // Rows are added only for envelopes with a BODY. An exception in the
                            // envelope loop lands in the outer catch, which stops the remaining
                            // envelopes but keeps the rows already added.
                            dtExcel.Rows.Add(dr);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Both ledger combos list the same distinct names, with the generated BankID as each
            // item's value.
            this.SetListData(rcbLedgerNames1, dtBankMaster, "BankName", "BankID");
            this.SetListData(rcbLedgerNames2, dtBankMaster, "BankName", "BankID");
            Dictionary<string, object> hash = new Dictionary<string, object>();
            LiteTable ltSectionMaster = TDSHelper.AllSectionList(hash);
            SetListData(ddlSection, ltSectionMaster, "SectionName", "SectionID");
            PreSeedList(ddlSection, true, new string[2] { "--Select One--", String.Empty });
            // Session.Add overwrites an existing item with the same key, so each upload replaces
            // the previous upload's tables.
            Session.Add("SectionLedger", ltSectionMaster.ToDataTable());
            Session.Add("BankMaster", dtBankMaster);
            Session.Add("XML_FILE", dtExcel);
        }

        /// <summary>
        /// Requests mode FillCombo and expects the tables YearData and TANData. The year combo is
        /// set to the user's assessment year and disabled, so the user cannot pick another year.
        /// TAN items take BranchID as their value and TdSTANRegistration as an attribute; the
        /// submit handler reads both.
        /// </summary>
        private void FillCombo()
        {
            Dictionary<string, object> Hash = new Dictionary<string, object>();
            Hash["Mode"] = "FillCombo";
            LiteSet result = Ctr.ToSet(Hash);
            LiteTable dt = result.Tables["YearData"];
            if (dt.Rows.Count > 0)
            {
                EasyTDS.Utils.DynamicCombo.SetComboAttribute(ddlTDSYear, dt, "TDSYearID", "TDSYear", new string[1] { "TDSYearID" });
                SetTextData(ddlTDSYear, Globals.Users.AssessmentYear);
                ddlTDSYear.Enabled = false;
            }
            LiteTable dtTan = result.Tables["TANData"];
            if (dtTan.Rows.Count > 0)
            {
                EasyTDS.Utils.DynamicCombo.SetComboAttribute(ddlTan, dtTan, "BranchID", "TdSTANRegistration", new string[1] { "TdSTANRegistration" });
            }
        }

        /// <summary>
        /// Lets the controller report messages through the page's ActionMessage control.
        /// </summary>
        void IView.Notify(string Caption, string Display, Result AlertType, string Details)
        {
            ShowMessage(ActionMessage1, AlertType, Caption, Display, Details);
        }

        public void SetLayout()
        {
        }

        /// <summary>
        /// Saves the gross-amount tags, then optionally builds a set of voucher numbers to skip. It
        /// prepares a table whose columns are the transaction's display names and, when an upload
        /// is in session, picks a TDS ledger and a counter ledger for each voucher. Vouchers with a
        /// positive TDS amount and a counter ledger become rows, inserted in one call whose success
        /// flag chooses the message. Without an uploaded table the handler stops after these first
        /// steps and shows nothing.
        /// </summary>
        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            // Blank tag text skips the save, so the previously stored tags remain.
            if (!C.IsBlank(txtGrossAmt.Text))
            {
                Hash = new Dictionary<string, object>();
                Hash["Mode"] = "InsertGrossAmount";
                Hash["Criteria"] = "Update AccountingVoucher.MyData";
                Hash["Value"] = txtGrossAmt.Text;
                Ctr.Update(Hash);
            }
            // Holds voucher numbers to skip. It is filled from existing data and then from the
            // file itself, so a number repeated within the file is imported only the first time.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            bool dupOrg = false;
            bool dupUpload = false;
            if (chkDuplicates.Checked)
            {
                // Any choice other than the exact text From Your Organisation is treated as
                // checking against earlier uploads.
                string dupType = GetTextData(ddlDuplicates);
                if (dupType == "From Your Organisation")
                {
                    dupOrg = true;
                }
                else
                {
                    dupUpload = true;
                }
                Dictionary<string, object> hash = new Dictionary<string, object>();
                hash["Mode"] = "GetDuplicates";
                hash["FromUpload"] = dupUpload;
                hash["FromOrg"] = dupOrg;
                DataTable dt = Ctr.ToDataTable(hash);
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string vNo = C.Str(dr["VoucherNo"]);
                        if (!dic.ContainsKey(vNo))
                        {
                            dic.Add(vNo, vNo);
                        }
                    }
                }
            }
            TblTransactionNew _tbl = new TblTransactionNew();
            _tbl.Deductee = "Bank";
            _tbl.ImportMode = "New";
            _tbl.TDSYear = "From Report" + ddlTDSYear.SelectedValue;
            // Both combos need a selected item here; the attributes read are the ones FillCombo
            // attached.
            _tbl.TDSYearID = ddlTDSYear.SelectedItem.Attributes["TDSYearID"].C2Int();
            _tbl.TdSTANRegistration = ddlTan.SelectedItem.Attributes["TdSTANRegistration"].C2Int();
            _tbl.BranchID = ddlTan.SelectedItem.Value.C2Int();
            _tbl.ImportDeductee = true;
            DataTable dtFromExcel = new DataTable();
            // The rows below write RefNo, DateofDeduction, DeducteeAmount, TDSAmount,
            // CreditLedgerName, ImportState, Voucher_No and DeducteeName. Each of these must be
            // among the display names, or the DataRow indexer throws.
            for (int k = 0; k < _tbl.Columns.Count; k++)
            {
                DataColumn _t = new DataColumn();
                _t.ColumnName = _tbl.Columns[k].DisplayName;
                dtFromExcel.Columns.Add(_t);
            }
            if (Session["XML_FILE"] is DataTable)
            {
                // Reloading refreshes Session["BankLedger"] with current TDSApplicable and
                // SectionID values, so mappings saved since the upload are used in the lookups
                // below.
                LoadTallyMapping();
                DataTable dtBankMaster = new DataTable();
                if (Session["BankMaster"] is DataTable)
                {
                    dtBankMaster = (DataTable)Session["BankMaster"];
                }
                DataTable dtBankLedger = new DataTable();
                if (Session["BankLedger"] is DataTable)
                {
                    dtBankLedger = (DataTable)Session["BankLedger"];
                }
                DataTable dtXmlData = (DataTable)Session["XML_FILE"];
                // A file that produced no ledger names or no rows stops here with a warning, and
                // nothing is inserted.
                if (dtXmlData == null || dtBankMaster == null || dtBankMaster.Rows.Count <= 0 || dtXmlData.Rows.Count <= 0)
                {
                    ShowMessage(ActionMessage1, Result.Warning, "BankAccount details Not Available for XML");
                    return;
                }
                // The session table is changed in place, so the column is added only on the first
                // submit after an upload.
                if (!dtXmlData.Columns.Contains("BackUpCreditLedgerName"))
                {
                    dtXmlData.Columns.Add("BackUpCreditLedgerName", typeof(string));
                }
                for (int l = 0; l < dtXmlData.Rows.Count; l++)
                {
                    DataRow drXML = dtXmlData.Rows[l];
                    string sDebitPartyName = C.Str(drXML["ImportState"]);
                    string sCreditPartyName = C.Str(drXML["Credit_Party"]);
                    if (dupUpload || dupOrg)
                    {
                        string dupVNO = C.Str(drXML["Voucher_No"]);
                        if (dic.ContainsKey(dupVNO))
                        {
                            continue;
                        }
                        dic.Add(dupVNO, dupVNO);
                    }
                    double sLedgerAmount = 0.0;
                    string selectedLedger = string.Empty;
                    double sTdsAmount = 0.0;
                    string bankledger = string.Empty;
                    string Section = string.Empty;
                    // Drives both scans over the numbered Ledger/AmountOfLedger columns.
                    int LedgerCount = C.Int(drXML["CreditLedgerNumber"]);
                    bool checkfirst = true;
                    // First scan: the first ledger found in the session ledger table decides the
                    // TDS side, and ledgers not in the table are passed over. A yes ledger sets
                    // checkfirst false and a no ledger sets it true. In both cases its amount
                    // becomes sTdsAmount, its SectionID becomes bankledger, and the scan stops.
                    for (int n = 0; n < LedgerCount; n++)
                    {
                        try
                        {
                            string cName = drXML["Ledger" + (n + 1)].C2Str();
                            double cAmount = drXML["AmountOfLedger" + (n + 1)].C2Dbl();
                            // Single quotes are doubled so that a name containing an apostrophe
                            // still forms a valid filter expression.
                            DataRow[] drSection = dtBankLedger.Select("LedgerName='" + cName.Replace("'", "''") + "'");
                            if (drSection != null && drSection.Length > 0)
                            {
                                string tdsapp = drSection[0]["TDSApplicable"].C2Str().ToLower();
                                if (tdsapp == "yes")
                                {
                                    sTdsAmount = cAmount;
                                    selectedLedger = cName;
                                    checkfirst = false;
                                    bankledger = drSection[0]["SectionID"].C2Str();
                                    break;
                                }
                                if (tdsapp == "no")
                                {
                                    sTdsAmount = cAmount;
                                    selectedLedger = cName;
                                    checkfirst = true;
                                    bankledger = drSection[0]["SectionID"].C2Str();
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Second scan picks the counter ledger and skips the one already chosen. With
                    // checkfirst true it takes the first negative amount; with checkfirst false,
                    // the first positive one. With exactly two ledgers it takes the other one
                    // whatever its sign. Example: A=-1000 and a yes ledger B=100 give sTdsAmount
                    // 100 with checkfirst false; A fails the positive test, but the two-ledger
                    // rule picks it, so Section is A and sLedgerAmount is -1000.
                    for (int m = 0; m < LedgerCount; m++)
                    {
                        try
                        {
                            string innerName = drXML["Ledger" + (m + 1)].C2Str();
                            double innerAmt = drXML["AmountOfLedger" + (m + 1)].C2Dbl();
                            if (innerName == selectedLedger)
                            {
                                continue;
                            }
                            if (checkfirst && innerAmt < 0.0)
                            {
                                Section = innerName;
                                sLedgerAmount = innerAmt;
                                break;
                            }
                            if (!checkfirst && innerAmt > 0.0)
                            {
                                Section = innerName;
                                sLedgerAmount = innerAmt;
                                break;
                            }
                            if (LedgerCount == 2)
                            {
                                Section = innerName;
                                sLedgerAmount = innerAmt;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Only a positive TDS amount with a chosen counter ledger makes a row; a TDS
                    // amount of 0 or below drops the voucher without a message. The example above
                    // passes with 100 and A.
                    if (!(sTdsAmount <= 0.0) && !C.IsBlank(Section))
                    {
                        DataRow newrow = dtFromExcel.NewRow();
                        newrow["RefNo"] = bankledger;
                        // Dates of eight or more characters are read as YYYYMMDD and rewritten as
                        // DD/MM/YYYY; shorter dates leave DateofDeduction unset.
                        if (drXML["Voucher_Date"].C2Str().Length >= 8)
                            newrow["DateofDeduction"] = drXML["Voucher_Date"].C2Str().Substring(6, 2) + "/" + drXML["Voucher_Date"].C2Str().Substring(4, 2) + "/" + drXML["Voucher_Date"].C2Str().Substring(0, 4);
                        // With the gross option checked and a positive imported Amount, that
                        // amount is used. Otherwise the counter ledger's absolute amount is used,
                        // so -1000 in the example gives 1000.
                        if (chkGrossAmt.Checked && C.Flt(drXML["Amount"]) > 0f)
                        {
                            newrow["DeducteeAmount"] = C.Flt(drXML["Amount"]);
                        }
                        else
                        {
                            newrow["DeducteeAmount"] = ((sLedgerAmount < 0.0) ? (sLedgerAmount * -1.0) : sLedgerAmount);
                        }
                        newrow["TDSAmount"] = sTdsAmount;
                        newrow["CreditLedgerName"] = Section;
                        // The upper-cased counter ledger name is tested for substrings, and the
                        // resulting category is written to the session row drXML, not to the
                        // inserted row; any name containing PF is classed as Provident Funds.
                        string toSectionUpper = Section.ToUpper();
                        if (toSectionUpper.Contains("PF") || toSectionUpper.Contains("PPF") || toSectionUpper.Contains("ELI") || toSectionUpper.Contains("PUBLIC") || toSectionUpper.Contains("PROVID"))
                        {
                            drXML["BackUpCreditLedgerName"] = "Provident Funds";
                        }
                        else
                        {
                            drXML["BackUpCreditLedgerName"] = "Charged to Profit";
                        }
                        // The beneficiary name stored at import goes into ImportState, and the
                        // voucher's party name becomes DeducteeName.
                        newrow["ImportState"] = sDebitPartyName;
                        newrow["Voucher_No"] = drXML["Voucher_No"].C2Str();
                        newrow["DeducteeName"] = sCreditPartyName;
                        dtFromExcel.Rows.Add(newrow);
                    }
                }
                // All collected rows go into one Insert, which still receives an empty table when
                // every voucher was skipped.
                _tbl.DtExcel = dtFromExcel;
                _tbl.Insert(out var issuccess);
                if (issuccess)
                {
                    ShowMessage(ActionMessage1, Result.Success, "Tally Import Sucessfully");
                }
                else
                {
                    ShowMessage(ActionMessage1, Result.Failure, "Error While Tally Import");
                }
            }
        }

        /// <summary>
        /// Page method callable from client script with session access. Only modes NewBank and
        /// NewSection save the posted dictionary, through a new model in create mode; other modes
        /// do nothing. The same dictionary is returned in every case, and one without a Mode key
        /// throws KeyNotFoundException.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> Execute(Dictionary<string, object> data)
        {
            if (data["Mode"].ToString() == "NewBank" || data["Mode"].ToString() == "NewSection")
            {
                M_TallyImportUtility m = new M_TallyImportUtility();
                m.Save(data, CRUDMode.Create);
            }
            return data;
        }
    }
}
