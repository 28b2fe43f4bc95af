/*
 * Defines one shared color for each outcome of a data-import check, used to highlight data. Each
 * is a public static field, so callers read it without an instance, and any code can reassign it.
 */
using System.Drawing;

namespace TdsBAL
{
    #region LegendColor for Data highlighting in dataimport

    namespace DataImport
    {
        public class LegendColor
        {
            /// <summary>
            /// Color.Empty is not a visible color, so callers can test IsEmpty to leave properly
            /// imported data unhighlighted.
            /// </summary>
            public static Color PROPERDATA = Color.Empty;
            public static Color DUPLICATEENTRY = Color.FromArgb(127, 251, 127);
            public static Color DATAINDATABASE = Color.FromArgb(250, 90, 90);
            public static Color MASTERENTRYNOTFOUND = Color.FromArgb(252,252,144);
            public static Color DATATYPEMISMATCH = Color.FromArgb(187, 253, 253);
            public static Color DATANOTINDATABASE = Color.FromArgb(225, 121, 225);
            public static Color COMPULSORYDATA = Color.FromArgb(252, 176, 148);
            public static Color INVALIDDATA = Color.FromArgb(239, 169, 65);
        }
    }

    #endregion
}
