using System.Collections.Generic;

namespace HelperLib.Queries
{
    /// <summary>
    /// Builds the SQL text for a model call; the model passes it with the same parameters to its
    /// data tier (ToTable -> GetLiteTable/GetDataTable, ToSet -> GetLiteSet, ToRecord -> GetRecord,
    /// ToValue -> GetValue/GetPagedList, Exists -> RecordsFound, Create/Update/Delete -> Execute).
    /// </summary>
    public interface IQuery
    {
        string KeyName { get; }

        string ToTable(Dictionary<string, object> parameters);

        string ToValue(Dictionary<string, object> parameters);

        string ToSet(Dictionary<string, object> parameters);

        string ToRecord(Dictionary<string, object> parameters);

        string Exists(Dictionary<string, object> parameters);

        string Create(Dictionary<string, object> parameters);

        string Update(Dictionary<string, object> parameters);

        string Delete(Dictionary<string, object> parameters);
    }
}
