using System.Collections.Generic;
using HelperLib.Controller;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Model;
using HelperLib.View;
using Xunit;

namespace EasyTDS.Tests
{
    public class ControllerTests
    {
        private sealed class FakeView : IView
        {
            public List<string> Calls = new List<string>();

            public void Notify(string message, string exceptionMsg, Result result, string errorCode)
            {
                Calls.Add(message + "|" + exceptionMsg + "|" + result);
            }
        }

        /// <summary>Sets the outcome given in the parameters, as a model does after its tier call.</summary>
        private sealed class FakeModel : ModelBase
        {
            public CRUDMode? Mode;

            private void Outcome(Dictionary<string, object> p)
            {
                ResultType = (Result)p["result"];
                Message = (string)p["message"];
                ExceptionMsg = ResultType == Result.Error ? "boom" : string.Empty;
            }

            public override void Save(Dictionary<string, object> p, CRUDMode mode) { Mode = mode; Outcome(p); }

            public override LiteTable ToTable(Dictionary<string, object> p) { Outcome(p); return new LiteTable(); }
        }

        private static Dictionary<string, object> P(Result r, string message)
        {
            return new Dictionary<string, object> { { "result", r }, { "message", message } };
        }

        [Fact]
        public void CreateAndUpdateAlwaysNotify()
        {
            FakeView view = new FakeView();
            FakeModel model = new FakeModel();
            IController ctr = new Controller(view);
            ctr.DataModel = model;

            ctr.Create(P(Result.Success, "saved"));
            Assert.Equal(CRUDMode.Create, model.Mode);
            ctr.Update(P(Result.Failed, "not saved"));
            Assert.Equal(CRUDMode.Edit, model.Mode);

            Assert.Equal(new[] { "saved||" + Result.Success, "not saved|boom|" + Result.Error }, view.Calls);
        }

        [Fact]
        public void QueriesNotifyOnlyOnErrorAndThenReturnNull()
        {
            FakeView view = new FakeView();
            IController ctr = new Controller(view);
            ctr.DataModel = new FakeModel();

            Assert.NotNull(ctr.ToTable(P(Result.Ok, "fine")));
            Assert.Empty(view.Calls);

            Assert.Null(ctr.ToTable(P(Result.FAIL, "bad")));
            Assert.Equal(new[] { "bad|boom|" + Result.Error }, view.Calls);
        }
    }
}
