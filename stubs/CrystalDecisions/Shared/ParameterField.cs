// Stand-in for Crystal Reports (CrystalDecisions.Shared), written from the project's calls.
using System;
using System.Collections.ObjectModel;

namespace CrystalDecisions.Shared
{
    public enum ParameterValueKind
    {
        NumberParameter,
        DateParameter,
        StringParameter
    }

    public class ParameterField
    {
        public string Name { get; set; }
        public ParameterValueKind ParameterValueType { get; set; }
        internal object Value { get; set; }
    }

    public class ParameterFields : Collection<ParameterField>
    {
        // null when the report has no field of that name
        public ParameterField this[string name]
        {
            get
            {
                foreach (ParameterField f in this)
                    if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                        return f;
                return null;
            }
        }
    }
}
