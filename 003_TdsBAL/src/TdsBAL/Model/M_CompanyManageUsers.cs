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
using TdsBAL.ORM;

namespace TdsBAL.Model
{
  /// <summary>
  /// This module is used for saving Manage Users.
  /// </summary>
  public class M_CompanyManageUsers : ModelBase
  {
    // Get the active query context
    private IQuery query = (new CompanyEngine()).GetActiveContext();

    /// <summary>
		/// Constructor function for class M_CompanyManageUsers.
		/// </summary>
		public M_CompanyManageUsers()
		{
		}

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
      SetResultStatus();
    }

    /// <summary>
    /// Save Manage Users.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Save Manage Users</param>
    /// <param name="mode">Input Mode : Create , Update</param>
    public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119753))
      {
        bool status = false;

        status = Dtr.Execute(query.Create(Hash), Hash);

        SetResultStatus();

        if (status)
        {
          AuditController.WriteAudit(Hash[StringLookup.dk(2044119355)].C2Str(), Hash[StringLookup.dk(2044119338)].C2Str(), Hash[StringLookup.dk(2044119338)].C2Str(), null, CRUDMode.Create, AuditController.AuditTypes.Manage_Users);
        }
          
      }
      else if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119327))
      {
        bool status = false;

        status = Dtr.Execute(query.Update(Hash), Hash);

        SetResultStatus();

        if (status)
        {
          AuditController.WriteAudit(Hash[StringLookup.dk(2044119355)].C2Str(), Hash[StringLookup.dk(2044119338)].C2Str(), Hash[StringLookup.dk(2044119338)].C2Str(), null, CRUDMode.Update, AuditController.AuditTypes.Manage_Users);
        }
      }
    }

    /// <summary>
    /// Delete Manage Users.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Delete</param>
    public override void Delete(Dictionary<string, object> Hash)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119297))
      {
        bool status = false;

        status = Dtr.Execute(query.Delete(Hash), Hash);               

        SetResultStatus();

        if (status)
        {
          AuditController.WriteAudit(Hash[StringLookup.dk(2044119355)].C2Str(), String.Empty, String.Empty, null, CRUDMode.Delete, AuditController.AuditTypes.Manage_Users);
        }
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

      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119411))
      {
        int rowCount = 0;

        Hash[StringLookup.dk(2044117700)] = Hash[StringLookup.dk(2044117700)].IsBlank() ? StringLookup.dk(2044119394) : Hash[StringLookup.dk(2044117700)].C2Str();
        value = Dtr.GetPagedList(query.ToValue(Hash), Hash, Hash[StringLookup.dk(2044117282)].C2Int(), Hash[StringLookup.dk(2044117266)].C2Int(), StringLookup.dk(2044117556), Hash[StringLookup.dk(2044117700)].C2Str(), out rowCount);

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

      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119382))
      {
        dt = Dtr.GetDataTable(query.ToTable(Hash), Hash);
      }

      return dt;
    }
  }//End of M_CompanyManageUsers Class.
}//End of Namespace
