using System.Data;

namespace HelperLib.Data
{
    /// <summary>
    /// A parameter-dictionary value that makes the data tier add an output parameter of DataType;
    /// the tier copies the output value back into the dictionary.
    /// </summary>
    public class OuputParameter
    {
        public OuputParameter(SqlDbType dataType)
        {
            DataType = dataType;
        }

        public SqlDbType DataType { get; private set; }
    }
}
