/*
 * Holds the progress of an import for one entity. It keeps the position and count, a status value,
 * the current record's name, code and description, captions for code and name, and whether the
 * count is shown. There is no logic: setters store values as given, and nothing ties Status to
 * CurrentPosition and Count, so whoever updates progress must keep them consistent. Fields start
 * at zero or empty, and ShowCount starts true.
 */
namespace TdsBAL.DataImport
{
    public class EntityProgStatus
    {
        #region Variables

        /// <summary>
        /// As doubles, CurrentPosition divided by Count does not truncate: 3 / 4 gives 0.75. A
        /// Count of zero gives infinity or NaN, not an exception.
        /// </summary>
        private double currentPosition = 0;
        private double count = 0;
        private double status = 0;
        private string name = string.Empty;
        private string code = string.Empty;
        private string description = string.Empty;
        /// <summary>
        /// The count is shown unless a caller sets ShowCount to false.
        /// </summary>
        private bool show_Count = true;

        #endregion
        public EntityProgStatus()
        {
            
        }

        #region Properties
        public double CurrentPosition
        {
            get
            {
                return currentPosition;
            }
            set
            {
                currentPosition = value;
            }
        }

        public double Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        public double Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public bool ShowCount
        {
            get
            {
                return show_Count;
            }
            set
            {
                show_Count = value;
            }
        }

        /// <summary>
        /// The captions for code and name start empty until a caller sets them.
        /// </summary>
        private string code_Title = string.Empty;
        public string CodeTitle
        {
            get
            {
                return code_Title;
            }
            set
            {
                code_Title = value;
            }
        }

        private string name_Title = string.Empty;

        public string NameTitle
        {
            get
            {
                return name_Title;
            }
            set
            {
                name_Title = value;
            }
        }

        #endregion
    }
}
