// Event handlers and event arguments of the asynchronous calls of the MeasurementScheduleService SOAP proxy, in the form wsdl.exe generates them.
namespace ScenarioInfoClientService.ScheduleService {
    public delegate void getAvailableUXRobotPairCompletedEventHandler(object sender, getAvailableUXRobotPairCompletedEventArgs e);
    public partial class getAvailableUXRobotPairCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getAvailableUXRobotPairCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public UXRobotPair[] Result { get { this.RaiseExceptionIfNecessary(); return ((UXRobotPair[])(this.results[0])); } }
    }
    public delegate void getCompanyAccountStateCompletedEventHandler(object sender, getCompanyAccountStateCompletedEventArgs e);
    public partial class getCompanyAccountStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getCompanyAccountStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public AccountState Result { get { this.RaiseExceptionIfNecessary(); return ((AccountState)(this.results[0])); } }
    }
    public delegate void getMeasureTimeTableCompletedEventHandler(object sender, getMeasureTimeTableCompletedEventArgs e);
    public partial class getMeasureTimeTableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getMeasureTimeTableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public MeasurementTimeData[] Result { get { this.RaiseExceptionIfNecessary(); return ((MeasurementTimeData[])(this.results[0])); } }
    }
    public delegate void getMeasurementScheduleCompletedEventHandler(object sender, getMeasurementScheduleCompletedEventArgs e);
    public partial class getMeasurementScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getMeasurementScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public MeasurementSchedule[] Result { get { this.RaiseExceptionIfNecessary(); return ((MeasurementSchedule[])(this.results[0])); } }
    }
    public delegate void getMeasurementStateCompletedEventHandler(object sender, getMeasurementStateCompletedEventArgs e);
    public partial class getMeasurementStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getMeasurementStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public MeasurementStatus Result { get { this.RaiseExceptionIfNecessary(); return ((MeasurementStatus)(this.results[0])); } }
    }
    public delegate void getRegisteredScenarioCompletedEventHandler(object sender, getRegisteredScenarioCompletedEventArgs e);
    public partial class getRegisteredScenarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getRegisteredScenarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public MeasurementScenario[] Result { get { this.RaiseExceptionIfNecessary(); return ((MeasurementScenario[])(this.results[0])); } }
    }
    public delegate void registerMeasurementScheduleCompletedEventHandler(object sender, registerMeasurementScheduleCompletedEventArgs e);
    public partial class registerMeasurementScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal registerMeasurementScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}
