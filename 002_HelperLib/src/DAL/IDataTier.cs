using System.Collections.Generic;
using System.Data;
using HelperLib.Data;

namespace HelperLib.DAL
{
    /// <summary>
    /// A data tier for one database engine (MSDataTier for SQL Server, MySqlDataTier for MySQL).
    /// Parameter keys start with "@". ErrorMessage holds the last call's error, empty on success;
    /// BaseORM sets it when it refuses a row.
    /// </summary>
    public interface IDataTier
    {
        string ErrorMessage { get; set; }

        bool Execute(string strsql);

        bool Execute(string strsql, Dictionary<string, object> parameters);

        bool BulkExecute(string strsql, Dictionary<string, object> parameters, Func fn);

        void BeginConnection_Live();

        bool Execute_Live(string strsql, Dictionary<string, object> parameters);

        void CloseConnection_Live();

        LiteTable GetLiteTable(string strsql, Dictionary<string, object> parameters);

        LiteSet GetLiteSet(string strsql, Dictionary<string, object> parameters);

        Dictionary<string, object> GetRecord(string strsql, Dictionary<string, object> parameters);

        object GetValue(string strsql, Dictionary<string, object> parameters);

        DataTable GetDataTable(string strsql, Dictionary<string, object> parameters);

        DataSet GetDataSet(string strsql, Dictionary<string, object> parameters);

        List<Dictionary<string, object>> GetPagedList(string strsql, Dictionary<string, object> parameters, int pageIndex, int recordCount, string indexColumn, string sortKey, out int totalRecords);

        bool RecordsFound(string strsql, Dictionary<string, object> parameters);
    }
}
