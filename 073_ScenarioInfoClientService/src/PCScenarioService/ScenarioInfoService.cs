namespace ScenarioInfoClientService.PCScenarioService {
    using System;
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class getSiteScenarioVariableValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSiteScenarioVariableValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public SiteScenarioVariableValue[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SiteScenarioVariableValue[])(this.results[0]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class saveScenarioStepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal saveScenarioStepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public ScenarioInfoResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ScenarioInfoResult)(this.results[0]));
            }
        }
    }
}
