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
  /// This module is used for saving Company.
  /// </summary>
  public class M_Company : ModelBase
  {
    // Get the active query context
    private IQuery query = (new AuxiliaryQueryEngine()).GetActiveContext();

    /// <summary>
		/// Constructor function for class M_Company.
		/// </summary>
		public M_Company()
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
      TblCompany tbl = new TblCompany(Dtr);
      tbl.CompanygroupFid = Hash[StringLookup.dk(2044120253)].C2IntID();
      tbl.Companycode = Hash[StringLookup.dk(2044120886)].C2Str();
      tbl.ColumnInfo[StringLookup.dk(2044120225)].SetUniqueConstraints();
      tbl.Companyname = Hash[StringLookup.dk(2044120953)].C2Str();
      tbl.Address = Hash[StringLookup.dk(2044120949)].C2Str();
      tbl.Premise = Hash[StringLookup.dk(2044120211)].C2Str();
      tbl.Road = Hash[StringLookup.dk(2044120194)].C2Str();
      tbl.Area = Hash[StringLookup.dk(2044120318)].C2Str();
      tbl.Companycity = Hash[StringLookup.dk(2044120574)].C2Str();
      tbl.Companypincode = Hash[StringLookup.dk(2044120298)].C2Str();
      tbl.Companystate = Hash[StringLookup.dk(2044120537)].C2Str();
      tbl.Companypan = Hash[StringLookup.dk(2044120281)].C2Str();
      tbl.Companystdcode = Hash[StringLookup.dk(2044120276)].C2Str();
      tbl.Companytelephone = Hash[StringLookup.dk(2044120932)].C2Str();
      tbl.Companyfax = Hash[StringLookup.dk(2044120259)].C2Str();
      tbl.Companyemail = Hash[StringLookup.dk(2044119870)].C2Str();
      tbl.Companywebsite = Hash[StringLookup.dk(2044119851)].C2Str();
      tbl.Companytitle = Hash[StringLookup.dk(2044119834)].C2Str();
      tbl.Companycountry = Hash[StringLookup.dk(2044120534)].C2Str();
      tbl.DeducteeDuplicationOn = Hash[StringLookup.dk(2044119822)].C2Str();

      if (mode == CRUDMode.Create)
      {
        tbl.Create();
      }
      else
      {
        tbl.CompanyPid = Hash[StringLookup.dk(2044119915)].C2Int();
        tbl.Update();
      }

      Hash[StringLookup.dk(2044119915)] = tbl.CompanyPid;

      SetResultStatus();
    }

    /// <summary>
    /// Save Company Master.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Save Company Master</param>
    /// <param name="mode">Input Mode : Create , Update</param>
    public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119900))
      {
        SaveORM(Hash, mode);
        int status = 0;

        Dtr.Execute(query.Create(Hash), Hash);

        Hash[StringLookup.dk(2044117248)] = status;

        SetResultStatus();


        AuditController.WriteAudit(Hash[StringLookup.dk(2044119915)].C2Str(), Hash[StringLookup.dk(2044120886)].C2Str(), Hash[StringLookup.dk(2044120953)].C2Str(), null, mode, AuditController.AuditTypes.Company_Details);
      }
      else if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119886))
      {
        TblCompany tbl = new TblCompany(Dtr);
        tbl.Companytitle = Hash[StringLookup.dk(2044119834)].C2Str();
        tbl.Companylogo = Hash[StringLookup.dk(2044119987)];
        tbl.CompanyPid = Hash[StringLookup.dk(2044119915)].C2Int();

        tbl.Update();
      }
      else if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119975))
      {
        Dtr.Execute(query.Update(Hash), Hash);
        
        SetResultStatus();
      }
    }

    /// <summary>
    /// Delete Company Master.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Delete</param>
    public override void Delete(Dictionary<string, object> Hash)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119946))
      {
        Dtr.Execute(query.Delete(Hash), Hash);
        
        SetResultStatus();
      }
    }

    /// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString(Dictionary<string, object> Hash)
		{
			string dir = string.Empty;
			
			return dir;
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

      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120062))
      {
        int rowCount = 0;

        Hash[StringLookup.dk(2044117700)] = string.Empty;
        value = Dtr.GetPagedList(query.ToValue(Hash), Hash, 0, 1, String.Empty, Hash[StringLookup.dk(2044117700)].C2Str(), out rowCount);

        Hash[StringLookup.dk(2044117248)] = rowCount;
      }
      else if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120032))
      {
        value = Dtr.GetValue(StringLookup.dk(2044120021), null);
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
  }//End of M_Company Class.
}//End of Namespace.
