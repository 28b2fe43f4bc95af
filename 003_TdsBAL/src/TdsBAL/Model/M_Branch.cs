using System;
using System.Collections.Generic;
using System.Data;

using HelperLib.Model;
using HelperLib.ORM;
using HelperLib.Enums;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.Queries;

using TdsBAL;
using TdsBAL.Core;
using TdsBAL.Utils;
using TdsBAL.Globals;
using TdsBAL.ORM;

namespace TdsBAL.Model
{
  /// <summary>
  /// This module is used for saving Branch Master.
  /// </summary>
  public class M_Branch : ModelBase
  {
    // Get the active query context
    private IQuery query = (new BranchQueryFactory()).GetActiveContext();

    /// <summary>
    /// Constructor function for class M_Branch.
    /// </summary>
    public M_Branch() {  }    

    /// <summary>
    /// Load ORM
    /// </summary>
    /// <param name="tbl">Pass the instance of BaseORM to load values to database</param>
    public override void Load(BaseORM tbl)
    {
      tbl.SetDAL(Dtr);
      tbl.Load(string.Empty, false, false);

      SetResultStatus();
    }

    /// <summary>
    /// Save ORM.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Save ORM</param>
    /// <param name="mode">Input Mode : Create , Update</param>
    public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
    {
      TblBranch tbl = new TblBranch(Dtr);
      tbl.Branchcode = Hash[StringLookup.dk(2044120886)].C2Str();
      tbl.ColumnInfo[StringLookup.dk(2044102819)].SetUniqueConstraints(StringLookup.dk(2044120855));
      tbl.Branchname = Hash[StringLookup.dk(2044120953)].C2Str();
      tbl.RegionFid = Hash[StringLookup.dk(2044120384)].C2IntID();
      tbl.Branchaddress1 = Hash[StringLookup.dk(2044120510)].C2Str();
      tbl.Branchaddress2 = Hash[StringLookup.dk(2044120494)].C2Str();
      tbl.Branchaddress3 = Hash[StringLookup.dk(2044120478)].C2Str();
      tbl.Branchaddress4 = Hash[StringLookup.dk(2044120462)].C2Str();
      tbl.Branchcity = Hash[StringLookup.dk(2044120574)].C2Str();
      tbl.Branchpincode = Hash[StringLookup.dk(2044120554)].C2Str();
      tbl.Branchstate = Hash[StringLookup.dk(2044120537)].C2Str();
      tbl.Branchcountry = Hash[StringLookup.dk(2044120534)].C2Str();

      tbl.TanregistrationFid = Hash[StringLookup.dk(2044120517)].C2IntID();  
      tbl.CompanyFid = Globals.Users.CompanyID;

      if (mode == CRUDMode.Create)
      {
        tbl.Create();
      }
      else
      {
        tbl.BranchPid = Hash[StringLookup.dk(2044120108)].C2Int();
        tbl.Update();
      }

      SetResultStatus();

      AuditController.WriteAudit(tbl.BranchPid.C2Str(), tbl.Branchcode, tbl.Branchname, null, mode, AuditController.AuditTypes.Branch);
    }

    /// <summary>
    /// Save Branch Master.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Save Branch Master</param>
    /// <param name="mode">Input Mode : Create , Update</param>
    public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120092))
      {
        SaveORM(Hash, mode);
        
        SetResultStatus();
      }
    }

    /// <summary>
    /// Delete Branch Master.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Delete</param>
    public override void Delete(Dictionary<string, object> Hash)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120077))
      {
        TblBranch tbl = new TblBranch(Dtr);
        tbl.BranchPid = Hash[StringLookup.dk(2044120108)].C2Int();

        tbl.ColumnInfo[StringLookup.dk(2044105799)].SetDeleteConstraints(TDSUtils.GetTableNameArray(StringLookup.dk(2044120176)));

        tbl.Delete();
        
        SetResultStatus();

        AuditController.WriteAudit(tbl.BranchPid.C2Str(), String.Empty, String.Empty, null, CRUDMode.Delete, AuditController.AuditTypes.Branch);
      }
    }

    /// <summary>
    /// Fill Query and return liteset
    /// </summary>
    /// <param name="Hash">Pass the Condition Details to fill</param>
    /// <returns>LiteTable</returns>
    public override LiteTable ToTable(Dictionary<string, object> Hash)
    {
      LiteTable table = Dtr.GetLiteTable(query.ToTable(Hash), Hash);

      SetResultStatus();

      return table;
    }  

    /// <summary>
    /// Fill Query and return liteset
    /// </summary>
    /// <param name="Hash">Pass the Condition Details to fill</param>
    /// <returns>Dictionary</returns>
    public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
    {
      Dictionary<string, object> record = Dtr.GetRecord(query.ToRecord(Hash), Hash);

      SetResultStatus();

      return record;
    }

    /// <summary>
    /// Fill Query and return liteset
    /// </summary>
    /// <param name="Hash">Pass the Condition Details to fill</param>
    /// <returns>List</returns>
    public override object ToValue(Dictionary<string, object> Hash)
    {
      object value = null;

      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044104031))
      {        
        int rowCount = 0;

        Hash[StringLookup.dk(2044117700)] = Hash[StringLookup.dk(2044117700)].IsBlank() ? StringLookup.dk(2044102819) : Hash[StringLookup.dk(2044117700)].C2Str();
        value = Dtr.GetPagedList(query.ToValue(Hash), Hash, Hash[StringLookup.dk(2044117282)].C2Int(), Hash[StringLookup.dk(2044117266)].C2Int(), StringLookup.dk(2044105799), Hash[StringLookup.dk(2044117700)].C2Str(), out rowCount);
        
        Hash[StringLookup.dk(2044117248)] = rowCount;
      }

      SetResultStatus();
      
      return value;
    }

    /// <summary>
    /// Fill Query and return litetable
    /// </summary>
    /// <param name="Hash">Pass the Condition Details to fill</param>
    /// <returns>LiteSet</returns>
    public override LiteSet ToSet(Dictionary<string, object> Hash)
    {
      LiteSet set = Dtr.GetLiteSet(query.ToSet(Hash), Hash);

      SetResultStatus();

      return set;
    }

    /// <summary>
    /// Fill Query and return litetable
    /// </summary>
    /// <param name="Hash">Pass the Condition Details to fill</param>
    /// <returns>DataTable</returns>
    public override DataTable ToDataTable(Dictionary<string, object> Hash)
    {
      DataTable dt = new DataTable();

      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120136))
      {
        dt = Dtr.GetDataTable(query.ToTable(Hash), Hash);
      }

      return dt;
    }
  }//End of M_Branch Class.
}//End of Namespace.
