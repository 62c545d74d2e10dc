namespace AppScenarioInfoClientService.ScenarioEditorService {
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PolqaResultForPRIVILIX))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://polqa.opticom.de/xsd")]
    public partial class PolqaResultData {
        private double dDeltaTimeField;
        
        private bool dDeltaTimeFieldSpecified;
        
        private float mfActiveSpeechRatioDegField;
        
        private bool mfActiveSpeechRatioDegFieldSpecified;
        
        private float mfActiveSpeechRatioRefField;
        
        private bool mfActiveSpeechRatioRefFieldSpecified;
        
        private float mfAttenuationField;
        
        private bool mfAttenuationFieldSpecified;
        
        private float mfAvgDelayField;
        
        private bool mfAvgDelayFieldSpecified;
        
        private float mfEModelRValueField;
        
        private bool mfEModelRValueFieldSpecified;
        
        private float mfEstimatedSampleRateField;
        
        private bool mfEstimatedSampleRateFieldSpecified;
        
        private float mfLevelDegradedField;
        
        private bool mfLevelDegradedFieldSpecified;
        
        private float mfLevelReferenceField;
        
        private bool mfLevelReferenceFieldSpecified;
        
        private float mfMOSLQOField;
        
        private bool mfMOSLQOFieldSpecified;
        
        private float mfMaxDelayField;
        
        private bool mfMaxDelayFieldSpecified;
        
        private float mfMinDelayField;
        
        private bool mfMinDelayFieldSpecified;
        
        private float mfP56ActiveSpeechLevelDegdBField;
        
        private bool mfP56ActiveSpeechLevelDegdBFieldSpecified;
        
        private float mfP56ActiveSpeechLevelRefdBField;
        
        private bool mfP56ActiveSpeechLevelRefdBFieldSpecified;
        
        private float mfP56PauseLevelDegdBField;
        
        private bool mfP56PauseLevelDegdBFieldSpecified;
        
        private float mfP56PauseLevelRefdBField;
        
        private bool mfP56PauseLevelRefdBFieldSpecified;
        
        private float mfP863VersionField;
        
        private bool mfP863VersionFieldSpecified;
        
        private float mfPitchDegradedField;
        
        private bool mfPitchDegradedFieldSpecified;
        
        private float mfPitchReferenceField;
        
        private bool mfPitchReferenceFieldSpecified;
        
        private float mfSnrDegradedField;
        
        private bool mfSnrDegradedFieldSpecified;
        
        private float mfSnrReferenceField;
        
        private bool mfSnrReferenceFieldSpecified;
        
        private float mfVersionField;
        
        private bool mfVersionFieldSpecified;
        
        private System.Nullable<float>[] mfpMOSPerFrameField;
        
        private System.Nullable<float>[] mpfDegAlignedTimeBufferField;
        
        private System.Nullable<float>[] mpfDelayVsTimeBufferInpField;
        
        private System.Nullable<float>[] mpfDelayVsTimeBufferResField;
        
        private System.Nullable<float>[] mpfRefAlignedTimeBufferField;
        
        private System.Nullable<float>[] mppfLoudnessDensityDegField;
        
        private System.Nullable<float>[] mppfLoudnessDensityRefField;
        
        private System.Nullable<float>[] mppfNoiseLoudnessGraphField;
        
        private System.Nullable<float>[] mppfSpectrumDegField;
        
        private System.Nullable<float>[] mppfSpectrumRefField;
        
        private int miResamplingAppliedField;
        
        private bool miResamplingAppliedFieldSpecified;
        
        private int mulElementsInDegAlignedTimeBufferField;
        
        private bool mulElementsInDegAlignedTimeBufferFieldSpecified;
        
        private int mulElementsInDelayBufferField;
        
        private bool mulElementsInDelayBufferFieldSpecified;
        
        private int mulElementsInRefAlignedTimeBufferField;
        
        private bool mulElementsInRefAlignedTimeBufferFieldSpecified;
        
        private int mulElementsInVADVectorsField;
        
        private bool mulElementsInVADVectorsFieldSpecified;
        
        private int mulFrameSizeField;
        
        private bool mulFrameSizeFieldSpecified;
        
        private int mulMOSPerFrameBufferSizeField;
        
        private bool mulMOSPerFrameBufferSizeFieldSpecified;
        
        private int mulModeField;
        
        private bool mulModeFieldSpecified;
        
        private int mulNrBarkBandsField;
        
        private bool mulNrBarkBandsFieldSpecified;
        
        private int mulNrFramesInSpectrogramField;
        
        private bool mulNrFramesInSpectrogramFieldSpecified;
        
        private int mulNrLinesInSpectraField;
        
        private bool mulNrLinesInSpectraFieldSpecified;
        
        private int mulSampleRateField;
        
        private bool mulSampleRateFieldSpecified;
        
        private int mulWarningStatusField;
        
        private bool mulWarningStatusFieldSpecified;
        
        private System.Nullable<int>[] mpiVADSpeechLengthDegField;
        
        private System.Nullable<int>[] mpiVADSpeechLengthRefField;
        
        private System.Nullable<int>[] mpiVADSpeechStartDegField;
        
        private System.Nullable<int>[] mpiVADSpeechStartRefField;
        
        /// <remarks/>
        public double dDeltaTime {
            get {
                return this.dDeltaTimeField;
            }
            set {
                this.dDeltaTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dDeltaTimeSpecified {
            get {
                return this.dDeltaTimeFieldSpecified;
            }
            set {
                this.dDeltaTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfActiveSpeechRatioDeg {
            get {
                return this.mfActiveSpeechRatioDegField;
            }
            set {
                this.mfActiveSpeechRatioDegField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfActiveSpeechRatioDegSpecified {
            get {
                return this.mfActiveSpeechRatioDegFieldSpecified;
            }
            set {
                this.mfActiveSpeechRatioDegFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfActiveSpeechRatioRef {
            get {
                return this.mfActiveSpeechRatioRefField;
            }
            set {
                this.mfActiveSpeechRatioRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfActiveSpeechRatioRefSpecified {
            get {
                return this.mfActiveSpeechRatioRefFieldSpecified;
            }
            set {
                this.mfActiveSpeechRatioRefFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfAttenuation {
            get {
                return this.mfAttenuationField;
            }
            set {
                this.mfAttenuationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfAttenuationSpecified {
            get {
                return this.mfAttenuationFieldSpecified;
            }
            set {
                this.mfAttenuationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfAvgDelay {
            get {
                return this.mfAvgDelayField;
            }
            set {
                this.mfAvgDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfAvgDelaySpecified {
            get {
                return this.mfAvgDelayFieldSpecified;
            }
            set {
                this.mfAvgDelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfEModelRValue {
            get {
                return this.mfEModelRValueField;
            }
            set {
                this.mfEModelRValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfEModelRValueSpecified {
            get {
                return this.mfEModelRValueFieldSpecified;
            }
            set {
                this.mfEModelRValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfEstimatedSampleRate {
            get {
                return this.mfEstimatedSampleRateField;
            }
            set {
                this.mfEstimatedSampleRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfEstimatedSampleRateSpecified {
            get {
                return this.mfEstimatedSampleRateFieldSpecified;
            }
            set {
                this.mfEstimatedSampleRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfLevelDegraded {
            get {
                return this.mfLevelDegradedField;
            }
            set {
                this.mfLevelDegradedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfLevelDegradedSpecified {
            get {
                return this.mfLevelDegradedFieldSpecified;
            }
            set {
                this.mfLevelDegradedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfLevelReference {
            get {
                return this.mfLevelReferenceField;
            }
            set {
                this.mfLevelReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfLevelReferenceSpecified {
            get {
                return this.mfLevelReferenceFieldSpecified;
            }
            set {
                this.mfLevelReferenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfMOSLQO {
            get {
                return this.mfMOSLQOField;
            }
            set {
                this.mfMOSLQOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfMOSLQOSpecified {
            get {
                return this.mfMOSLQOFieldSpecified;
            }
            set {
                this.mfMOSLQOFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfMaxDelay {
            get {
                return this.mfMaxDelayField;
            }
            set {
                this.mfMaxDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfMaxDelaySpecified {
            get {
                return this.mfMaxDelayFieldSpecified;
            }
            set {
                this.mfMaxDelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfMinDelay {
            get {
                return this.mfMinDelayField;
            }
            set {
                this.mfMinDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfMinDelaySpecified {
            get {
                return this.mfMinDelayFieldSpecified;
            }
            set {
                this.mfMinDelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfP56ActiveSpeechLevelDegdB {
            get {
                return this.mfP56ActiveSpeechLevelDegdBField;
            }
            set {
                this.mfP56ActiveSpeechLevelDegdBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56ActiveSpeechLevelDegdBSpecified {
            get {
                return this.mfP56ActiveSpeechLevelDegdBFieldSpecified;
            }
            set {
                this.mfP56ActiveSpeechLevelDegdBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfP56ActiveSpeechLevelRefdB {
            get {
                return this.mfP56ActiveSpeechLevelRefdBField;
            }
            set {
                this.mfP56ActiveSpeechLevelRefdBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56ActiveSpeechLevelRefdBSpecified {
            get {
                return this.mfP56ActiveSpeechLevelRefdBFieldSpecified;
            }
            set {
                this.mfP56ActiveSpeechLevelRefdBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfP56PauseLevelDegdB {
            get {
                return this.mfP56PauseLevelDegdBField;
            }
            set {
                this.mfP56PauseLevelDegdBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56PauseLevelDegdBSpecified {
            get {
                return this.mfP56PauseLevelDegdBFieldSpecified;
            }
            set {
                this.mfP56PauseLevelDegdBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfP56PauseLevelRefdB {
            get {
                return this.mfP56PauseLevelRefdBField;
            }
            set {
                this.mfP56PauseLevelRefdBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56PauseLevelRefdBSpecified {
            get {
                return this.mfP56PauseLevelRefdBFieldSpecified;
            }
            set {
                this.mfP56PauseLevelRefdBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfP863Version {
            get {
                return this.mfP863VersionField;
            }
            set {
                this.mfP863VersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP863VersionSpecified {
            get {
                return this.mfP863VersionFieldSpecified;
            }
            set {
                this.mfP863VersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfPitchDegraded {
            get {
                return this.mfPitchDegradedField;
            }
            set {
                this.mfPitchDegradedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfPitchDegradedSpecified {
            get {
                return this.mfPitchDegradedFieldSpecified;
            }
            set {
                this.mfPitchDegradedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfPitchReference {
            get {
                return this.mfPitchReferenceField;
            }
            set {
                this.mfPitchReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfPitchReferenceSpecified {
            get {
                return this.mfPitchReferenceFieldSpecified;
            }
            set {
                this.mfPitchReferenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfSnrDegraded {
            get {
                return this.mfSnrDegradedField;
            }
            set {
                this.mfSnrDegradedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfSnrDegradedSpecified {
            get {
                return this.mfSnrDegradedFieldSpecified;
            }
            set {
                this.mfSnrDegradedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfSnrReference {
            get {
                return this.mfSnrReferenceField;
            }
            set {
                this.mfSnrReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfSnrReferenceSpecified {
            get {
                return this.mfSnrReferenceFieldSpecified;
            }
            set {
                this.mfSnrReferenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float mfVersion {
            get {
                return this.mfVersionField;
            }
            set {
                this.mfVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfVersionSpecified {
            get {
                return this.mfVersionFieldSpecified;
            }
            set {
                this.mfVersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mfpMOSPerFrame", IsNullable=true)]
        public System.Nullable<float>[] mfpMOSPerFrame {
            get {
                return this.mfpMOSPerFrameField;
            }
            set {
                this.mfpMOSPerFrameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpfDegAlignedTimeBuffer", IsNullable=true)]
        public System.Nullable<float>[] mpfDegAlignedTimeBuffer {
            get {
                return this.mpfDegAlignedTimeBufferField;
            }
            set {
                this.mpfDegAlignedTimeBufferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpfDelayVsTimeBufferInp", IsNullable=true)]
        public System.Nullable<float>[] mpfDelayVsTimeBufferInp {
            get {
                return this.mpfDelayVsTimeBufferInpField;
            }
            set {
                this.mpfDelayVsTimeBufferInpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpfDelayVsTimeBufferRes", IsNullable=true)]
        public System.Nullable<float>[] mpfDelayVsTimeBufferRes {
            get {
                return this.mpfDelayVsTimeBufferResField;
            }
            set {
                this.mpfDelayVsTimeBufferResField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpfRefAlignedTimeBuffer", IsNullable=true)]
        public System.Nullable<float>[] mpfRefAlignedTimeBuffer {
            get {
                return this.mpfRefAlignedTimeBufferField;
            }
            set {
                this.mpfRefAlignedTimeBufferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mppfLoudnessDensityDeg", IsNullable=true)]
        public System.Nullable<float>[] mppfLoudnessDensityDeg {
            get {
                return this.mppfLoudnessDensityDegField;
            }
            set {
                this.mppfLoudnessDensityDegField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mppfLoudnessDensityRef", IsNullable=true)]
        public System.Nullable<float>[] mppfLoudnessDensityRef {
            get {
                return this.mppfLoudnessDensityRefField;
            }
            set {
                this.mppfLoudnessDensityRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mppfNoiseLoudnessGraph", IsNullable=true)]
        public System.Nullable<float>[] mppfNoiseLoudnessGraph {
            get {
                return this.mppfNoiseLoudnessGraphField;
            }
            set {
                this.mppfNoiseLoudnessGraphField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mppfSpectrumDeg", IsNullable=true)]
        public System.Nullable<float>[] mppfSpectrumDeg {
            get {
                return this.mppfSpectrumDegField;
            }
            set {
                this.mppfSpectrumDegField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mppfSpectrumRef", IsNullable=true)]
        public System.Nullable<float>[] mppfSpectrumRef {
            get {
                return this.mppfSpectrumRefField;
            }
            set {
                this.mppfSpectrumRefField = value;
            }
        }
        
        /// <remarks/>
        public int miResamplingApplied {
            get {
                return this.miResamplingAppliedField;
            }
            set {
                this.miResamplingAppliedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool miResamplingAppliedSpecified {
            get {
                return this.miResamplingAppliedFieldSpecified;
            }
            set {
                this.miResamplingAppliedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulElementsInDegAlignedTimeBuffer {
            get {
                return this.mulElementsInDegAlignedTimeBufferField;
            }
            set {
                this.mulElementsInDegAlignedTimeBufferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInDegAlignedTimeBufferSpecified {
            get {
                return this.mulElementsInDegAlignedTimeBufferFieldSpecified;
            }
            set {
                this.mulElementsInDegAlignedTimeBufferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulElementsInDelayBuffer {
            get {
                return this.mulElementsInDelayBufferField;
            }
            set {
                this.mulElementsInDelayBufferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInDelayBufferSpecified {
            get {
                return this.mulElementsInDelayBufferFieldSpecified;
            }
            set {
                this.mulElementsInDelayBufferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulElementsInRefAlignedTimeBuffer {
            get {
                return this.mulElementsInRefAlignedTimeBufferField;
            }
            set {
                this.mulElementsInRefAlignedTimeBufferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInRefAlignedTimeBufferSpecified {
            get {
                return this.mulElementsInRefAlignedTimeBufferFieldSpecified;
            }
            set {
                this.mulElementsInRefAlignedTimeBufferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulElementsInVADVectors {
            get {
                return this.mulElementsInVADVectorsField;
            }
            set {
                this.mulElementsInVADVectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInVADVectorsSpecified {
            get {
                return this.mulElementsInVADVectorsFieldSpecified;
            }
            set {
                this.mulElementsInVADVectorsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulFrameSize {
            get {
                return this.mulFrameSizeField;
            }
            set {
                this.mulFrameSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulFrameSizeSpecified {
            get {
                return this.mulFrameSizeFieldSpecified;
            }
            set {
                this.mulFrameSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulMOSPerFrameBufferSize {
            get {
                return this.mulMOSPerFrameBufferSizeField;
            }
            set {
                this.mulMOSPerFrameBufferSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulMOSPerFrameBufferSizeSpecified {
            get {
                return this.mulMOSPerFrameBufferSizeFieldSpecified;
            }
            set {
                this.mulMOSPerFrameBufferSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulMode {
            get {
                return this.mulModeField;
            }
            set {
                this.mulModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulModeSpecified {
            get {
                return this.mulModeFieldSpecified;
            }
            set {
                this.mulModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulNrBarkBands {
            get {
                return this.mulNrBarkBandsField;
            }
            set {
                this.mulNrBarkBandsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulNrBarkBandsSpecified {
            get {
                return this.mulNrBarkBandsFieldSpecified;
            }
            set {
                this.mulNrBarkBandsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulNrFramesInSpectrogram {
            get {
                return this.mulNrFramesInSpectrogramField;
            }
            set {
                this.mulNrFramesInSpectrogramField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulNrFramesInSpectrogramSpecified {
            get {
                return this.mulNrFramesInSpectrogramFieldSpecified;
            }
            set {
                this.mulNrFramesInSpectrogramFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulNrLinesInSpectra {
            get {
                return this.mulNrLinesInSpectraField;
            }
            set {
                this.mulNrLinesInSpectraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulNrLinesInSpectraSpecified {
            get {
                return this.mulNrLinesInSpectraFieldSpecified;
            }
            set {
                this.mulNrLinesInSpectraFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulSampleRate {
            get {
                return this.mulSampleRateField;
            }
            set {
                this.mulSampleRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulSampleRateSpecified {
            get {
                return this.mulSampleRateFieldSpecified;
            }
            set {
                this.mulSampleRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mulWarningStatus {
            get {
                return this.mulWarningStatusField;
            }
            set {
                this.mulWarningStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulWarningStatusSpecified {
            get {
                return this.mulWarningStatusFieldSpecified;
            }
            set {
                this.mulWarningStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechLengthDeg", IsNullable=true)]
        public System.Nullable<int>[] mpiVADSpeechLengthDeg {
            get {
                return this.mpiVADSpeechLengthDegField;
            }
            set {
                this.mpiVADSpeechLengthDegField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechLengthRef", IsNullable=true)]
        public System.Nullable<int>[] mpiVADSpeechLengthRef {
            get {
                return this.mpiVADSpeechLengthRefField;
            }
            set {
                this.mpiVADSpeechLengthRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechStartDeg", IsNullable=true)]
        public System.Nullable<int>[] mpiVADSpeechStartDeg {
            get {
                return this.mpiVADSpeechStartDegField;
            }
            set {
                this.mpiVADSpeechStartDegField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechStartRef", IsNullable=true)]
        public System.Nullable<int>[] mpiVADSpeechStartRef {
            get {
                return this.mpiVADSpeechStartRefField;
            }
            set {
                this.mpiVADSpeechStartRefField = value;
            }
        }
    }
}
