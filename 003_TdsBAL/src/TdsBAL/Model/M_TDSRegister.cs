/*
 * Reads TDS register data through queries that LP builds from the caller's Hash and Dtr runs, and
 * deletes register entries. Save writes nothing: it calls SaveORM, which only sets the result
 * status.
 */
using System.Collections.Generic;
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
	public class M_TDSRegister : ModelBase
	{
		IQuery LP = new MsSqlContext().GetActiveContext();

		public M_TDSRegister()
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
			// SetResultStatus therefore runs twice, once inside SaveORM and once after it.
			SaveORM(Hash, mode);
			SetResultStatus();
		}

		public override void Delete(Dictionary<string, object> Hash)
		{
			// "tdetails", "tchallan" and "tsalary" all run the same LP.Delete call on the same
			// Hash; any other EntityType deletes nothing and sets no status.
			if ((Hash["EntityType"]).C2Str() == "tdetails")
			{
				Dtr.Execute(this.LP.Delete(Hash), Hash);
				SetResultStatus();
			}
			else if ((Hash["EntityType"]).C2Str() == "tchallan")
			{
				Dtr.Execute(this.LP.Delete(Hash), Hash);
				SetResultStatus();
			}
			else if ((Hash["EntityType"]).C2Str() == "tsalary")
			{
				Dtr.Execute(this.LP.Delete(Hash), Hash);
				SetResultStatus();
			}
		}

		public override string ToString(Dictionary<string, object> Hash)
		{
			// Always returns an empty string.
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

		public override object ToValue(Dictionary<string, object> Hash)
		{
			// No query is run; the result is always null.
			object val = null;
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
