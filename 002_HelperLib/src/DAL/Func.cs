using System.Collections.Generic;

namespace HelperLib.DAL
{
    /// <summary>
    /// BulkExecute's row callback: fills the parameters for row index and returns true to run
    /// the statement once more, false to stop.
    /// </summary>
    public delegate bool Func(int index, Dictionary<string, object> parameters);
}
