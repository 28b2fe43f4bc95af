// The generated half of the web-service proxy in Reference.cs: its *CompletedEventArgs classes. The service
// description is gone: result types follow the operation names. Each class hands its first result on as Result,
// the way wsdl.exe writes them; the shared part stands once in ResultCompletedEventArgs.
namespace EasyTDS.SSDataStreamer {
    using System.ComponentModel;

    public abstract class ResultCompletedEventArgs<T> : AsyncCompletedEventArgs {

        private object[] results;

        internal ResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public T Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((T)(this.results[0]));
            }
        }
    }

    public partial class ClaimGUIDCompletedEventArgs : ResultCompletedEventArgs<string> {
        internal ClaimGUIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }

    public partial class DeRegisterCompanyCompletedEventArgs : ResultCompletedEventArgs<string> {
        internal DeRegisterCompanyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }

    public partial class GetChatDataCompletedEventArgs : ResultCompletedEventArgs<string> {
        internal GetChatDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }

    public partial class GetDataSetCompletedEventArgs : ResultCompletedEventArgs<System.Data.DataSet> {
        internal GetDataSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }

    public partial class GetResourceUnlockCodeCompletedEventArgs : ResultCompletedEventArgs<string> {
        internal GetResourceUnlockCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }

    public partial class GetResourceUnlockCodeMultipleCompletedEventArgs : ResultCompletedEventArgs<string> {
        internal GetResourceUnlockCodeMultipleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }

    public partial class RegisterClientCompletedEventArgs : ResultCompletedEventArgs<string> {
        internal RegisterClientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }

    public partial class RegisterCompanyCompletedEventArgs : ResultCompletedEventArgs<string> {
        internal RegisterCompanyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) { }
    }
}
