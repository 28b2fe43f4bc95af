/*
 * Creates, updates, deletes and searches banks and their branches. Save forwards BANK and
 * BANK_BRANCH operations to SaveORM. SaveORM fills a TblBank or TblBankbranch from the Hash
 * entries, registers a uniqueness rule on the code column and calls Create or Update depending on
 * mode. It then writes an audit entry through AuditController. Delete follows the same pattern,
 * with a delete constraint on banks only. The read methods build query text with _query and run it
 * through Dtr, each followed by SetResultStatus. ToValue returns paged search lists and stores the
 * total row count back into Hash.
 */
using System.Collections.Generic;
using System.Data;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;
using HelperLib.Queries;
using HelperLib.Enums;
using TdsBAL.ORM;
using TdsBAL.Core;
using HelperLib.Model;
using TdsBAL.Utils;
using System;

namespace TdsBAL.Model
{
    /// <summary>
    /// Database Model for Bank
    /// contains Methods for Database Operations on Bank
    /// </summary>
    public class M_Bank : ModelBase
    {
        #region Variables
        #endregion

        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public M_Bank()
        {
        }
        #endregion Constructor

        #region Private Properties
        /// <summary>
        /// Query context shared by every read method below.
        /// </summary>
        private IQuery _query = new MsSqlValueContext().GetActiveContext();
        #endregion Properties

        #region Methods
        /// <summary>
        /// Load Database Object
        /// Caller - View or Web Method
        /// </summary>
        /// <param name="tbl">BaseORM</param>
        public override void Load(BaseORM tbl)
        {
            // Binding Dtr first makes the load run through this model's data access layer.
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty);
            SetResultStatus();
        }

        /// <summary>
        /// save - ORM
        /// Create or Update
        /// </summary>
        /// <param name="Hash">Dictionary object containing parameters</param>
        /// <param name="mode">.create or .update</param>
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            // BANK_BRANCH saves a branch; every other operation value saves a bank.
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == HCONST.BANK_BRANCH)
            {
                // BankBranch
                TblBankbranch tblBankBranch = new TblBankbranch(Dtr);
                tblBankBranch.BankFid = Hash[HCONST.BANK_PID].C2Int();
                tblBankBranch.Bankbranchcode = Hash[HCONST.BANKBRANCHCODE].C2Str();
                // Registers a uniqueness rule on the branch code column, reported with
                // BANKBRANCH_MSG, before Create or Update runs.
                tblBankBranch.ColumnInfo["Bankbranchcode"].SetUniqueConstraints(HCONST.BANKBRANCH_MSG);
                tblBankBranch.Bankbranchname = Hash[HCONST.BANKBRANCHNAME].C2Str();
                tblBankBranch.Bankbranchaddress = Hash[HCONST.BANKBRANCHADDRESS].C2Str();
                tblBankBranch.Bankbranchtelephone = Hash[HCONST.BANKBRANCHTELEPHONE].C2Str();
                tblBankBranch.Micrcode = Hash[HCONST.MICRCODE].C2Str();
                tblBankBranch.Bsrcode = Hash[HCONST.BSRCODE].C2Str();
                tblBankBranch.Userno = Hash[HCONST.USERNO].C2Str();
                tblBankBranch.Ifscode = Hash[HCONST.IFSCODE].C2Str();
                tblBankBranch.Foreignbranch = Hash[HCONST.FOREIGNBRANCH].C2Bool();
                tblBankBranch.Swiftcode = Hash[HCONST.SWIFTCODE].C2Str();
                tblBankBranch.Bsbcode = Hash[HCONST.BSBCODE].C2Str();
                // The company always comes from the current user, never from Hash.
                tblBankBranch.CompanyFid = Globals.Users.CompanyID;
                if (mode == CRUDMode.Create)
                {
                    tblBankBranch.Create();
                }
                else
                {
                    // The primary key is read from Hash only for updates; Create leaves it to the
                    // ORM object.
                    tblBankBranch.BankbranchPid = Hash[HCONST.BANKBRANCH_PID].C2Int();
                    tblBankBranch.Update();
                }
                // The audit entry holds the branch id, code, name and parent bank id, written
                // after the save call returns.
                AuditController.WriteAudit(tblBankBranch.BankbranchPid.C2Str(), tblBankBranch.Bankbranchcode, tblBankBranch.Bankbranchname, tblBankBranch.BankFid.C2Str(), mode, AuditController.AuditTypes.Bank_Branch);
            }
            else
            {
                // Bank
                TblBank tblbank = new TblBank(Dtr);
                // A bank's code and name are read from the same Hash entries as a branch's code
                // and name.
                tblbank.Bankcode = Hash[HCONST.BANKBRANCHCODE].C2Str();
                tblbank.ColumnInfo[HCONST.BANKCODE].SetUniqueConstraints(HCONST.BANKBRANCH_MSG);
                tblbank.Bankname = Hash[HCONST.BANKBRANCHNAME].C2Str();
                tblbank.BankhOaddress = Hash[HCONST.BANKHOADDRESS].C2Str();
                tblbank.Accountwidth = Hash[HCONST.BANKACCOUNTWIDTH].C2Int();
                tblbank.CompanyFid = Globals.Users.CompanyID;
                if (mode == CRUDMode.Create)
                {
                    tblbank.Create();
                    // The id assigned by Create is written back into Hash so the caller can read
                    // the new bank's key. The branch path does not do this.
                    Hash[HCONST.BANK_PID] = tblbank.BankPid;
                }
                else
                {
                    tblbank.BankPid = Hash[HCONST.BANK_PID].C2Int();
                    tblbank.Update();
                }
                // A bank has no parent, so the fourth audit argument is null.
                AuditController.WriteAudit(tblbank.BankPid.C2Str(), tblbank.Bankcode, tblbank.Bankname, null, mode, AuditController.AuditTypes.Bank);
            }
            SetResultStatus();
        }

        /// <summary>
        /// save
        /// Create or Update
        /// </summary>
        /// <param name="Hash">Dictionary object containing parameters</param>
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            // Operations other than BANK and BANK_BRANCH are ignored without touching the status.
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == HCONST.BANK || Hash[HCONST.CUSTOM_OPERATION].C2Str() == HCONST.BANK_BRANCH)
            {
                SaveORM(Hash, mode);
                SetResultStatus();
            }
        }
        /// <summary>
        /// delete Bank or Bankbranch
        /// </summary>
        /// <param name="Hash">Dictionary object containing parameters</param>
        public override void Delete(Dictionary<string, object> Hash)
        {
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == HCONST.BANK_DELETE)
            {
                TblBank tblbank = new TblBank(Dtr);
                tblbank.BankPid = Hash[HCONST.BANK_PID].C2Int();
                // Only bank deletion registers delete constraints, using the table names that
                // TDSUtils derives from BANKCONSTRAINT. Branch deletion below has none.
                tblbank.ColumnInfo[HCONST.BANKDELETE].SetDeleteConstraints(TDSUtils.GetTableNameArray(HCONST.BANKCONSTRAINT));
                tblbank.Delete();
                SetResultStatus();
                // Delete audits carry only the id, with empty code and name.
                AuditController.WriteAudit(tblbank.BankPid.C2Str(), string.Empty, string.Empty, null, CRUDMode.Delete, AuditController.AuditTypes.Bank);
            }
            else if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == HCONST.BANKBRANCH_DELETE)
            {
                // Bankbranch
                TblBankbranch tblBankBranch = new TblBankbranch(Dtr);
                tblBankBranch.BankbranchPid = Hash[HCONST.BANKBRANCH_PID].C2Int();
                tblBankBranch.Delete();
                SetResultStatus();
                // Like the bank case, the status is set before the audit entry is written.
                AuditController.WriteAudit(tblBankBranch.BankbranchPid.C2Str(), string.Empty, string.Empty, null, CRUDMode.Delete, AuditController.AuditTypes.Bank_Branch);
            }
        }
        /// <summary>
        /// ToString - Dictionary Hash
        /// </summary>
        /// <param name="Hash">Dictionary Hash</param>
        /// <returns></returns>
        public override string ToString(Dictionary<string, object> Hash)
        {
            // Returns an empty string for any input.
            string str_Value = string.Empty;
            return str_Value;
        }
        /// <summary>
        /// One - to - Many Table Search
        /// </summary>
        /// <param name="Hash"></param>
        /// <returns></returns>
        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            LiteTable lstable = Dtr.GetLiteTable(_query.ToTable(Hash), Hash);
            SetResultStatus();
            return lstable;
        }
        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            Dictionary<string, object> o_hash = Dtr.GetRecord(_query.ToRecord(Hash), Hash);
            SetResultStatus();
            return o_hash;
        }
        /// <summary>
        /// Get Object From Database
        /// caller view
        /// </summary>
        /// <param name="Hash">Dictionary object containing parameters</param>
        /// <returns>List of Dictionary object</returns>
        public override object ToValue(Dictionary<string, object> Hash)
        {
            object o_value = null;
            // The two searches differ in default sort column and key column. For example, a
            // BANK_SEARCH with a blank ORDER_BY sorts by "Bankcode" and pages on the BANKDELETE
            // column.
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == HCONST.BANK_SEARCH)
            {
                int TotalRecordCount = 0;
                Hash[HCONST.ORDER_BY] = Hash[HCONST.ORDER_BY].IsBlank() ? "Bankcode" : Hash[HCONST.ORDER_BY].C2Str();
                o_value = (List<Dictionary<string, object>>)Dtr.GetPagedList(_query.ToValue(Hash), Hash, Hash[HCONST.PAGE_NUMBER].C2Int(), Hash[HCONST.ROWS_PER_PAGE].C2Int(), HCONST.BANKDELETE, Hash[HCONST.ORDER_BY].C2Str(), out TotalRecordCount);
                // The total row count is handed back through Hash for the caller's pager.
                Hash[HCONST.TOTAL_RECORD_COUNT] = TotalRecordCount;
            }
            else if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == HCONST.BANK_BRANCH_SEARCH)
            {
                int TotalRecordCount = 0;
                // Branch searches default to sorting by "Bankbranchcode" and page on
                // "Bankbranchpid".
                Hash[HCONST.ORDER_BY] = Hash[HCONST.ORDER_BY].IsBlank() ? "Bankbranchcode" : Hash[HCONST.ORDER_BY].C2Str();
                o_value = (List<Dictionary<string, object>>)Dtr.GetPagedList(_query.ToValue(Hash), Hash, Hash[HCONST.PAGE_NUMBER].C2Int(), Hash[HCONST.ROWS_PER_PAGE].C2Int(), "Bankbranchpid", Hash[HCONST.ORDER_BY].C2Str(), out TotalRecordCount);
                Hash[HCONST.TOTAL_RECORD_COUNT] = TotalRecordCount;
            }
            // If neither search matched, the result is null.
            SetResultStatus();
            return o_value;
        }

        public override LiteSet ToSet(Dictionary<string, object> Hash)
        {
            LiteSet _lset = Dtr.GetLiteSet(_query.ToSet(Hash), Hash);
            SetResultStatus();
            return _lset;
        }

        public override DataTable ToDataTable(Dictionary<string, object> Hash)
        {
            DataTable o_dt = new DataTable();
            // Only EXPORT_EXCEL runs a query, reusing the ToTable query text but returning a
            // DataTable. Other operations get an empty table with no columns, and this method
            // never calls SetResultStatus.
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == "EXPORT_EXCEL")
            {
                o_dt = Dtr.GetDataTable(_query.ToTable(Hash), Hash);
            }
            return o_dt;
        }
        #endregion Methods
    }
}
