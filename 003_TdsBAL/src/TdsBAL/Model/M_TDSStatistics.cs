/*
 * Serves TDS statistics lookups. LP builds each query from the caller's Hash and Dtr runs it.
 * ToValue and ToDataTable pick their query by Hash["BoundDT"], and a value that matches no branch
 * returns null or an empty DataTable. Save always runs LP's create command, whatever the CRUD
 * mode.
 */
using System.Collections.Generic;
using System.Data;
using HelperLib.Conversion;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.ORM;
using HelperLib.Model;
using HelperLib.Queries;

namespace TdsBAL.Model
{
	public class M_TDSStatistics : ModelBase
	{
		IQuery LP = new MsSqlDatabase().GetActiveContext();

		public M_TDSStatistics()
		{
		}

		public override void Load(BaseORM tbl)
		{
			tbl.SetDAL(Dtr);
			tbl.Load(string.Empty, false, false);
			SetResultStatus();
		}

		public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode) 
		{
			SetResultStatus();
		}
		public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
		{
			int Status = 0;
			// The mode argument is not checked, so an update call still runs the create command.
			Dtr.Execute(this.LP.Create(Hash), Hash);
			Hash["Status"] = Status;
			SetResultStatus();
		}

		public override void Delete(Dictionary<string, object> Hash)
		{
		}

		public override string ToString(Dictionary<string, object> Hash)
		{
			string str = string.Empty;
			return str;
		}

		public override LiteTable ToTable(Dictionary<string, object> Hash)
		{
			LiteTable dt = null;
			dt = this.Dtr.GetLiteTable(this.LP.ToTable(Hash), Hash);
			SetResultStatus();
			return dt;
		}

		public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
		{
			Dictionary <string, object> dCol= this.Dtr.GetRecord(this.LP.ToRecord(Hash), Hash);
			SetResultStatus();
			return dCol;
		}
		public override DataTable ToDataTable(Dictionary<string, object> Hash)
		{
			DataTable dt = new DataTable();
			// "GetDDOCodefromPIN" is the only BoundDT that runs a query; any other value returns
			// an empty DataTable.
			if ((Hash["BoundDT"]).C2Str() == "GetDDOCodefromPIN")
			{
				
				dt = this.Dtr.GetDataTable(this.LP.ToTable(Hash), Hash);

			}
			return dt;
		}
		public override object ToValue(Dictionary<string, object> Hash)
		{
			object val = null;
			if ((Hash["BoundDT"]).C2Str() == "SelectMapping")
			{
				int Count = 0;

				// For "SelectMapping", both the count column and the default total expression are
				// "1".
				Hash["TotalRows"] = Hash["TotalRows"].IsBlank() ? "1" : Hash["TotalRows"].C2Str();

				val = this.Dtr.GetPagedList(this.LP.ToValue(Hash), Hash, Hash["PageNo"].C2Int(), Hash["PageSize"].C2Int(),
													 "1", Hash["TotalRows"].C2Str(), out Count);
				Hash["Status"] = Count;
			}
			// This if starts a new chain apart from the "SelectMapping" check above; because
			// BoundDT holds one value, at most one branch runs.
			if ((Hash["BoundDT"]).C2Str() == "SelectAssessments")
			{
				int Count = 0;

				// Both outcomes are "RecordCount", so any TotalRows the caller passed is replaced.
				Hash["TotalRows"] = Hash["TotalRows"].IsBlank() ? "RecordCount" : "RecordCount";

				val = this.Dtr.GetPagedList(this.LP.ToValue(Hash), Hash, Hash["PageNo"].C2Int(), Hash["PageSize"].C2Int(),
													 "RecordCount", Hash["TotalRows"].C2Str(), out Count);
				Hash["Status"] = Count;
			}
			else if ((Hash["BoundDT"]).C2Str() == "ChallanAssessments")
			{
				int Count = 0;

				// Both outcomes are an empty string, so GetPagedList always gets an empty total
				// expression here.
				Hash["TotalRows"] = Hash["TotalRows"].IsBlank() ? "" : "";

				val = this.Dtr.GetPagedList(this.LP.ToValue(Hash), Hash, Hash["PageNo"].C2Int(), Hash["PageSize"].C2Int(),
													 "RecordCount", Hash["TotalRows"].C2Str(), out Count);
				// As in every branch, the total from GetPagedList goes back to the caller in
				// Hash["Status"].
				Hash["Status"] = Count;
			}
			SetResultStatus();
			return val;

		}
	
		public override LiteSet ToSet(Dictionary<string, object> Hash)
		{
			LiteSet set = this.Dtr.GetLiteSet(this.LP.ToSet(Hash), Hash);
			SetResultStatus();
			return set;
		}

		
	}
}
