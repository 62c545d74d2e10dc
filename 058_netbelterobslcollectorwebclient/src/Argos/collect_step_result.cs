namespace net.beltero.bsl.collector.webclient.Argos
{
    using System.Xml.Serialization;
    using AppScenarioInfoClientService.ScenarioEditorService;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class collect_step_result {
        
        private int? collect_intervalField;
        
        private bool collect_intervalFieldSpecified;
        
        private string collect_statusField;
        
        private long? doneTimeField;
        
        private bool doneTimeFieldSpecified;
        
        private long? main_seqField;
        
        private bool main_seqFieldSpecified;
        
        private int? pairCodeField;
        
        private bool pairCodeFieldSpecified;
        
        private int? receive_pkt_cntField;
        
        private bool receive_pkt_cntFieldSpecified;
        
        private int? receive_pkt_sizeField;
        
        private bool receive_pkt_sizeFieldSpecified;
        
        private int? send_pkt_cntField;
        
        private bool send_pkt_cntFieldSpecified;
        
        private int? send_pkt_sizeField;
        
        private bool send_pkt_sizeFieldSpecified;
        
        private long? startTimeField;
        
        private bool startTimeFieldSpecified;
        
        private int? step_numField;
        
        private bool step_numFieldSpecified;
        
        private collect_step_perf_result[] step_perf_resultField;
        
        private int? t_process_timeField;
        
        private bool t_process_timeFieldSpecified;
        
        /// <remarks/>
        public int operationOrder;
        
        /// <remarks/>
        public string returnCode;
        
        private Loc verifyLocField;
        
        private string verifyResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? collect_interval {
            get {
                return this.collect_intervalField;
            }
            set {
                this.collect_intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collect_intervalSpecified {
            get {
                return this.collect_intervalFieldSpecified;
            }
            set {
                this.collect_intervalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string collect_status {
            get {
                return this.collect_statusField;
            }
            set {
                this.collect_statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public long? doneTime {
            get {
                return this.doneTimeField;
            }
            set {
                this.doneTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doneTimeSpecified {
            get {
                return this.doneTimeFieldSpecified;
            }
            set {
                this.doneTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public long? main_seq {
            get {
                return this.main_seqField;
            }
            set {
                this.main_seqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool main_seqSpecified {
            get {
                return this.main_seqFieldSpecified;
            }
            set {
                this.main_seqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? pairCode {
            get {
                return this.pairCodeField;
            }
            set {
                this.pairCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pairCodeSpecified {
            get {
                return this.pairCodeFieldSpecified;
            }
            set {
                this.pairCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? receive_pkt_cnt {
            get {
                return this.receive_pkt_cntField;
            }
            set {
                this.receive_pkt_cntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_pkt_cntSpecified {
            get {
                return this.receive_pkt_cntFieldSpecified;
            }
            set {
                this.receive_pkt_cntFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? receive_pkt_size {
            get {
                return this.receive_pkt_sizeField;
            }
            set {
                this.receive_pkt_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_pkt_sizeSpecified {
            get {
                return this.receive_pkt_sizeFieldSpecified;
            }
            set {
                this.receive_pkt_sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? send_pkt_cnt {
            get {
                return this.send_pkt_cntField;
            }
            set {
                this.send_pkt_cntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_pkt_cntSpecified {
            get {
                return this.send_pkt_cntFieldSpecified;
            }
            set {
                this.send_pkt_cntFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? send_pkt_size {
            get {
                return this.send_pkt_sizeField;
            }
            set {
                this.send_pkt_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_pkt_sizeSpecified {
            get {
                return this.send_pkt_sizeFieldSpecified;
            }
            set {
                this.send_pkt_sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public long? startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? step_num {
            get {
                return this.step_numField;
            }
            set {
                this.step_numField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool step_numSpecified {
            get {
                return this.step_numFieldSpecified;
            }
            set {
                this.step_numFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("step_perf_result", IsNullable=true)]
        public collect_step_perf_result[] step_perf_result {
            get {
                return this.step_perf_resultField;
            }
            set {
                this.step_perf_resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? t_process_time {
            get {
                return this.t_process_timeField;
            }
            set {
                this.t_process_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_process_timeSpecified {
            get {
                return this.t_process_timeFieldSpecified;
            }
            set {
                this.t_process_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Loc verifyLoc {
            get {
                return this.verifyLocField;
            }
            set {
                this.verifyLocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string verifyResult {
            get {
                return this.verifyResultField;
            }
            set {
                this.verifyResultField = value;
            }
        }
    }
}
