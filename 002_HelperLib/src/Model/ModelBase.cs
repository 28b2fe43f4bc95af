using System.Collections.Generic;
using System.Data;
using HelperLib.Configurator;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.ORM;

namespace HelperLib.Model
{
    /// <summary>
    /// Base of the models. Each model instance has its own data tier (Dtr, made on first use for
    /// the configured engine). After each call to Dtr a model calls SetResultStatus, which turns
    /// Dtr.ErrorMessage into ResultType, Message and ExceptionMsg for the Controller to report.
    /// The virtual calls do nothing by default; a model overrides those it serves.
    /// </summary>
    public abstract class ModelBase
    {
        private IDataTier dtr;

        protected ModelBase() { }

        protected IDataTier Dtr
        {
            get { return dtr ?? (dtr = HCfg.NewDatatier); }
        }

        public Result ResultType { get; set; }

        public string Message { get; set; } = string.Empty;

        public string ExceptionMsg { get; set; } = string.Empty;

        public string ErrorCode { get; protected set; } = string.Empty;

        /// <summary>
        /// The ORM object of the last default Load.
        /// </summary>
        public BaseORM Structure { get; protected set; }

        protected void SetResultStatus()
        {
            SetResultStatus(string.Empty);
        }

        /// <summary>
        /// Success (message kept as Message) when the last data tier call had no error, else Error
        /// with the tier's error text as Message and ExceptionMsg.
        /// </summary>
        protected void SetResultStatus(string message)
        {
            string error = Dtr.ErrorMessage;
            ErrorCode = string.Empty;
            if (string.IsNullOrEmpty(error))
            {
                ResultType = Result.Success;
                Message = message;
                ExceptionMsg = string.Empty;
            }
            else
            {
                ResultType = Result.Error;
                Message = error;
                ExceptionMsg = error;
            }
        }

        /// <summary>
        /// Loads model's row (by the values set on it) through this model's tier.
        /// </summary>
        public virtual void Load(BaseORM model)
        {
            model.SetDAL(Dtr);
            model.Load(string.Empty);
            Structure = model;
            SetResultStatus();
        }

        public virtual void Save(Dictionary<string, object> parameters, CRUDMode mode)
        {
            Save(parameters);
        }

        public virtual void Save(Dictionary<string, object> parameters) { }

        public virtual void Delete(Dictionary<string, object> parameters) { }

        public virtual void Execute(Dictionary<string, object> parameters) { }

        public virtual LiteTable ToTable(Dictionary<string, object> parameters)
        {
            return null;
        }

        public virtual DataTable ToDataTable(Dictionary<string, object> parameters)
        {
            return null;
        }

        public virtual Dictionary<string, object> ToRecord(Dictionary<string, object> parameters)
        {
            return null;
        }

        public virtual object ToValue(Dictionary<string, object> parameters)
        {
            return null;
        }

        public virtual string ToString(Dictionary<string, object> parameters)
        {
            return null;
        }

        public virtual LiteSet ToSet(Dictionary<string, object> parameters)
        {
            return null;
        }

        public virtual DataSet ToDataSet(Dictionary<string, object> parameters)
        {
            return null;
        }
    }
}
