using System;
using System.ComponentModel;
using System.Reflection;

namespace HelperLib.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Same as C2Str.
        /// </summary>
        public static string C(this object o)
        {
            return o.C2Str();
        }

        public static bool C2IsBlank(this object o)
        {
            return o.IsBlank();
        }

        /// <summary>
        /// The member's [Description] text, else its name.
        /// </summary>
        public static string GetText(this Enum value)
        {
            string name = value.ToString();
            FieldInfo field = value.GetType().GetField(name);
            if (field != null)
            {
                DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if (attr != null)
                    return attr.Description;
            }
            return name;
        }
    }
}
