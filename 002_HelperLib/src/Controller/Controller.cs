/*
 * Forwards each request to the current ModelBase and reports the model's outcome through
 * IView.Notify, using the model's Message, ExceptionMsg, ResultType and ErrorCode. Create, Update
 * and Delete always notify, whatever the result. Load and the query methods notify only when
 * ResultType is Error, and the queries then return null instead of the model's result. DataModel
 * must be set before any call, because every method dereferences iModel.
 */
namespace HelperLib.Controller
{
	using HelperLib.Enums;
	using HelperLib.Model;
	using HelperLib.ORM;
	using HelperLib.View;
	using System.Collections.Generic;
	using System.Data;
	using HelperLib.Data;

	public class Controller : IController
	{
		protected IView iView;

		/// <summary>
		/// Set only through IController.DataModel, and null until then.
		/// </summary>
		protected ModelBase iModel;

		public Controller(IView ivw)
		{
			this.iView = ivw;
		}

		ModelBase IController.DataModel
		{
			get
			{
				return this.iModel;
			}
			set
			{
				this.iModel = value;
			}
		}

		IView IController.View
		{
			get
			{
				return this.iView;
			}
		}

		/// <summary>
		/// Load reports only failures; a successful load is silent.
		/// </summary>
		void IController.Load(BaseORM model)
		{
			this.iModel.Load(model);
			if (this.iModel.ResultType == Result.Error)
			{
				this.iView.Notify(
					this.iModel.Message,
					this.iModel.ExceptionMsg,
					this.iModel.ResultType,
					this.iModel.ErrorCode);
			}
		}

		/// <summary>
		/// Create and Update share Save and differ only in CRUDMode. Notify runs on success too, so
		/// the view can show the model's Message.
		/// </summary>
		void IController.Create(Dictionary<string, object> parameters)
		{
			this.iModel.Save(parameters, CRUDMode.Save);
			this.iView.Notify(
				this.iModel.Message,
				this.iModel.ExceptionMsg,
				this.iModel.ResultType,
				this.iModel.ErrorCode);
		}

		void IController.Update(Dictionary<string, object> parameters)
		{
			this.iModel.Save(parameters, CRUDMode.Update);
			this.iView.Notify(
				this.iModel.Message,
				this.iModel.ExceptionMsg,
				this.iModel.ResultType,
				this.iModel.ErrorCode);
		}

		void IController.Delete(Dictionary<string, object> parameters)
		{
			this.iModel.Delete(parameters);
			this.iView.Notify(
				this.iModel.Message,
				this.iModel.ExceptionMsg,
				this.iModel.ResultType,
				this.iModel.ErrorCode);
		}

		/// <summary>
		/// On error the model's table is dropped and null returned. A caller cannot tell this from
		/// a successful null result without checking the model's ResultType.
		/// </summary>
		LiteTable IController.ToTable(Dictionary<string, object> parameters)
		{
			LiteTable liteTable = this.iModel.ToTable(parameters);
			if (this.iModel.ResultType == Result.Error)
            {
                this.iView.Notify(
                    this.iModel.Message,
                    this.iModel.ExceptionMsg,
                    this.iModel.ResultType,
                    this.iModel.ErrorCode);
            }
			else
            {
                return liteTable;
            }

            return null;
		}

		DataTable IController.ToDataTable(Dictionary<string, object> parameters)
		{
			DataTable dataTable = this.iModel.ToDataTable(parameters);
			if (this.iModel.ResultType == Result.Error)
			{
				this.iView.Notify(
					this.iModel.Message,
					this.iModel.ExceptionMsg,
					this.iModel.ResultType,
					this.iModel.ErrorCode);
			}
			else
			{
				return dataTable;
			}

			return null;
		}

		Dictionary<string, object> IController.ToRecord(Dictionary<string, object> parameters)
		{
			Dictionary<string, object> object2 = this.iModel.ToRecord(parameters);
			if (this.iModel.ResultType == Result.Error)
			{
				this.iView.Notify(
					this.iModel.Message,
					this.iModel.ExceptionMsg,
					this.iModel.ResultType,
					this.iModel.ErrorCode);
			}
			else
			{
				return object2;
			}

			return null;
		}

		object IController.ToValue(Dictionary<string, object> parameters)
		{
			object obj2 = this.iModel.ToValue(parameters);
			if (this.iModel.ResultType == Result.Error)
			{
				this.iView.Notify(
					this.iModel.Message,
					this.iModel.ExceptionMsg,
					this.iModel.ResultType,
					this.iModel.ErrorCode);
			}
			else
			{
				return obj2;
			}

			return null;
		}

		/// <summary>
		/// As an explicit interface member this does not override object.ToString; it is reached
		/// only through IController.
		/// </summary>
		string IController.ToString(Dictionary<string, object> parameters)
		{
			string str = this.iModel.ToString(parameters);
			if (this.iModel.ResultType == Result.Error)
			{
				this.iView.Notify(
					this.iModel.Message,
					this.iModel.ExceptionMsg,
					this.iModel.ResultType,
					this.iModel.ErrorCode);
			}
			else
			{
				return str;
			}

			return null;
		}

		LiteSet IController.ToSet(Dictionary<string, object> parameters)
		{
			LiteSet set = this.iModel.ToSet(parameters);
			if (this.iModel.ResultType == Result.Error)
			{
				this.iView.Notify(
					this.iModel.Message,
					this.iModel.ExceptionMsg,
					this.iModel.ResultType,
					this.iModel.ErrorCode);
			}
			else
			{
				return set;
			}

			return null;
		}

		DataSet IController.ToDataSet(Dictionary<string, object> parameters)
		{
			DataSet set = this.iModel.ToDataSet(parameters);
			if (this.iModel.ResultType == Result.Error)
			{
				this.iView.Notify(
					this.iModel.Message,
					this.iModel.ExceptionMsg,
					this.iModel.ResultType,
					this.iModel.ErrorCode);
			}
			else
			{
				return set;
			}

			return null;
		}
	}
}
