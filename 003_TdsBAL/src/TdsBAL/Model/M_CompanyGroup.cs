using System.Collections.Generic;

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
	/// This module is used for saving Company Group.
	/// </summary>
  public class M_CompanyGroup : ModelBase
  {
    // Get the active query context
    private IQuery query = (new ValueQueryEngine()).GetActiveContext();

    /// <summary>
		/// Constructor function for class M_CompanyGroup.
		/// </summary>
		public M_CompanyGroup()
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
      TblCompanygroup tbl = new TblCompanygroup(Dtr);
      tbl.Companygroupcode = Hash[StringLookup.dk(2044120886)].C2Str();
      tbl.Companygroupname = Hash[StringLookup.dk(2044120953)].C2Str();
      tbl.ColumnInfo[StringLookup.dk(2044119607)].SetUniqueConstraints(StringLookup.dk(2044120855));

      if (mode == CRUDMode.Create)
      {
        tbl.Create();
      }
      else
      {
        tbl.CompanygroupPid = Hash[StringLookup.dk(2044119582)].C2Int();
        tbl.Update();
      }

      SetResultStatus();
    }

    /// <summary>
    /// Save Company Group Master.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Save Company Group Master</param>
    /// <param name="mode">Input Mode : Create , Update</param>
    public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119556))
      {
        SaveORM(Hash, mode);
        
        SetResultStatus();
      }
    }

    /// <summary>
    /// Delete Company Group Master.
    /// </summary>
    /// <param name="Hash">Pass the Input Details in case of any requirement to Delete</param>
    public override void Delete(Dictionary<string, object> Hash)
    {
      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119659))
      {
        TblCompanygroup tbl = new TblCompanygroup(Dtr);
        tbl.CompanygroupPid = Hash[StringLookup.dk(2044119582)].C2Int();

        tbl.Delete();
        
        SetResultStatus();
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

      if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119636))
      {        
        int rowCount = 0;

        Hash[StringLookup.dk(2044117700)] = Hash[StringLookup.dk(2044117700)].IsBlank() ? StringLookup.dk(2044119607) : Hash[StringLookup.dk(2044117700)].C2Str();
        value = Dtr.GetPagedList(query.ToValue(Hash), Hash, Hash[StringLookup.dk(2044117282)].C2Int(), Hash[StringLookup.dk(2044117266)].C2Int(), StringLookup.dk(2044119739), Hash[StringLookup.dk(2044117700)].C2Str(), out rowCount);

        Hash[StringLookup.dk(2044117248)] = rowCount;
      }

      SetResultStatus();

      return value;
    }

    /// <summary>
    /// Fill Query and return liteset
    /// </summary>
    /// <param name="Hash">Pass the Condition Details to fill</param>
    /// <returns>LiteSet</returns>
    public override LiteSet ToSet(Dictionary<string, object> Hash)
    {
      LiteSet set = Dtr.GetLiteSet(query.ToSet(Hash), Hash);

      SetResultStatus();

      return set;
    }
  }//End of M_CompanyGroup Class.
}//End of Namespace.
