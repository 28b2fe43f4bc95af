using System;

namespace HelperLib.DatabaseCompare
{
    /// <summary>
    /// One compare result: object type (Constants.TABLE...), name and status (Constants.NEW...).
    /// </summary>
    [Serializable]
    public class DBDifference
    {
        public DBDifference(string type, string name, string status)
        {
            Type = type;
            Name = name;
            Status = status;
        }

        public string Type { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
    }
}
