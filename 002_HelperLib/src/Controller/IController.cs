using System.Collections.Generic;
using System.Data;
using HelperLib.Data;
using HelperLib.Model;
using HelperLib.ORM;
using HelperLib.View;

namespace HelperLib.Controller
{
    /// <summary>
    /// What a page calls; Controller forwards each call to DataModel.
    /// </summary>
    public interface IController
    {
        ModelBase DataModel { get; set; }

        IView View { get; }

        void Load(BaseORM model);

        void Create(Dictionary<string, object> parameters);

        void Update(Dictionary<string, object> parameters);

        void Delete(Dictionary<string, object> parameters);

        LiteTable ToTable(Dictionary<string, object> parameters);

        DataTable ToDataTable(Dictionary<string, object> parameters);

        Dictionary<string, object> ToRecord(Dictionary<string, object> parameters);

        object ToValue(Dictionary<string, object> parameters);

        string ToString(Dictionary<string, object> parameters);

        LiteSet ToSet(Dictionary<string, object> parameters);

        DataSet ToDataSet(Dictionary<string, object> parameters);
    }
}
