using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;
using System.Xml;
namespace AppScenarioInfoClientService.ScenarioEditorService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://polqa.m.argos.beltero.net/xsd")]
    public class PolqaResultForPRIVILIX : PolqaResultData {
        
        private float mfActiveSpeechRatioDeg1Field;
        
        private bool mfActiveSpeechRatioDeg1FieldSpecified;
        
        private float mfActiveSpeechRatioRef1Field;
        
        private bool mfActiveSpeechRatioRef1FieldSpecified;
        
        private float mfAttenuation1Field;
        
        private bool mfAttenuation1FieldSpecified;
        
        private float mfAvgDelay1Field;
        
        private bool mfAvgDelay1FieldSpecified;
        
        private float mfEModelRValue1Field;
        
        private bool mfEModelRValue1FieldSpecified;
        
        private float mfEstimatedSampleRate1Field;
        
        private bool mfEstimatedSampleRate1FieldSpecified;
        
        private float mfLevelDegraded1Field;
        
        private bool mfLevelDegraded1FieldSpecified;
        
        private float mfLevelReference1Field;
        
        private bool mfLevelReference1FieldSpecified;
        
        private float mfMOSLQO1Field;
        
        private bool mfMOSLQO1FieldSpecified;
        
        private float mfMaxDelay1Field;
        
        private bool mfMaxDelay1FieldSpecified;
        
        private float mfMinDelay1Field;
        
        private bool mfMinDelay1FieldSpecified;
        
        private float mfP56ActiveSpeechLevelDegdB1Field;
        
        private bool mfP56ActiveSpeechLevelDegdB1FieldSpecified;
        
        private float mfP56ActiveSpeechLevelRefdB1Field;
        
        private bool mfP56ActiveSpeechLevelRefdB1FieldSpecified;
        
        private float mfP56PauseLevelDegdB1Field;
        
        private bool mfP56PauseLevelDegdB1FieldSpecified;
        
        private float mfP56PauseLevelRefdB1Field;
        
        private bool mfP56PauseLevelRefdB1FieldSpecified;
        
        private float mfPitchDegraded1Field;
        
        private bool mfPitchDegraded1FieldSpecified;
        
        private float mfPitchReference1Field;
        
        private bool mfPitchReference1FieldSpecified;
        
        private float mfSnrDegraded1Field;
        
        private bool mfSnrDegraded1FieldSpecified;
        
        private float mfSnrReference1Field;
        
        private bool mfSnrReference1FieldSpecified;
        
        private Nullable<float>[] mfpMOSPerFrame1Field;
        
        private int miResamplingApplied1Field;
        
        private bool miResamplingApplied1FieldSpecified;
        
        private Nullable<float>[] mpfDegAlignedTimeBuffer1Field;
        
        private Nullable<float>[] mpfDelayVsTimeBufferInp1Field;
        
        private Nullable<float>[] mpfDelayVsTimeBufferRes1Field;
        
        private Nullable<float>[] mpfRefAlignedTimeBuffer1Field;
        
        private Nullable<int>[] mpiVADSpeechLengthDeg1Field;
        
        private Nullable<int>[] mpiVADSpeechLengthRef1Field;
        
        private Nullable<int>[] mpiVADSpeechStartDeg1Field;
        
        private Nullable<int>[] mpiVADSpeechStartRef1Field;
        
        private Nullable<float>[] mppfLoudnessDensityDeg1Field;
        
        private Nullable<float>[] mppfLoudnessDensityRef1Field;
        
        private Nullable<float>[] mppfNoiseLoudnessGraph1Field;
        
        private Nullable<float>[] mppfSpectrumDeg1Field;
        
        private Nullable<float>[] mppfSpectrumRef1Field;

        private int mulElementsInDegAlignedTimeBuffer1Field;
        
        private bool mulElementsInDegAlignedTimeBuffer1FieldSpecified;
        
        private int mulElementsInDelayBuffer1Field;
        
        private bool mulElementsInDelayBuffer1FieldSpecified;
        
        private int mulElementsInRefAlignedTimeBuffer1Field;
        
        private bool mulElementsInRefAlignedTimeBuffer1FieldSpecified;
        
        private int mulElementsInVADVectors1Field;
        
        private bool mulElementsInVADVectors1FieldSpecified;
        
        private int mulFrameSize1Field;
        
        private bool mulFrameSize1FieldSpecified;
        
        private int mulMOSPerFrameBufferSize1Field;
        
        private bool mulMOSPerFrameBufferSize1FieldSpecified;
        
        private int mulMode1Field;
        
        private bool mulMode1FieldSpecified;
        
        private int mulNrBarkBands1Field;
        
        private bool mulNrBarkBands1FieldSpecified;
        
        private int mulNrFramesInSpectrogram1Field;
        
        private bool mulNrFramesInSpectrogram1FieldSpecified;
        
        private int mulNrLinesInSpectra1Field;
        
        private bool mulNrLinesInSpectra1FieldSpecified;
        
        private int mulSampleRate1Field;
        
        private bool mulSampleRate1FieldSpecified;
        
        private int mulWarningStatus1Field;
        
        private bool mulWarningStatus1FieldSpecified;
        
        private Nullable<int>[] ppHistogramField;
        
        private double dDeltaTime1Field;
        
        private bool dDeltaTime1FieldSpecified;
        
        private float pBinWidthExtField;
        
        private bool pBinWidthExtFieldSpecified;
        
        private float pFirstBinField;
        
        private bool pFirstBinFieldSpecified;
        
        private int pNumBinsExtField;
        
        private bool pNumBinsExtFieldSpecified;
        
        private int pPeakIndexExtField;
        
        private bool pPeakIndexExtFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("mfActiveSpeechRatioDeg")]
        public float mfActiveSpeechRatioDeg1 {
            get {
                return this.mfActiveSpeechRatioDeg1Field;
            }
            set {
                this.mfActiveSpeechRatioDeg1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfActiveSpeechRatioDeg1Specified {
            get {
                return this.mfActiveSpeechRatioDeg1FieldSpecified;
            }
            set {
                this.mfActiveSpeechRatioDeg1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfActiveSpeechRatioRef")]
        public float mfActiveSpeechRatioRef1 {
            get {
                return this.mfActiveSpeechRatioRef1Field;
            }
            set {
                this.mfActiveSpeechRatioRef1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfActiveSpeechRatioRef1Specified {
            get {
                return this.mfActiveSpeechRatioRef1FieldSpecified;
            }
            set {
                this.mfActiveSpeechRatioRef1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfAttenuation")]
        public float mfAttenuation1 {
            get {
                return this.mfAttenuation1Field;
            }
            set {
                this.mfAttenuation1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfAttenuation1Specified {
            get {
                return this.mfAttenuation1FieldSpecified;
            }
            set {
                this.mfAttenuation1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfAvgDelay")]
        public float mfAvgDelay1 {
            get {
                return this.mfAvgDelay1Field;
            }
            set {
                this.mfAvgDelay1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfAvgDelay1Specified {
            get {
                return this.mfAvgDelay1FieldSpecified;
            }
            set {
                this.mfAvgDelay1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfEModelRValue")]
        public float mfEModelRValue1 {
            get {
                return this.mfEModelRValue1Field;
            }
            set {
                this.mfEModelRValue1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfEModelRValue1Specified {
            get {
                return this.mfEModelRValue1FieldSpecified;
            }
            set {
                this.mfEModelRValue1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfEstimatedSampleRate")]
        public float mfEstimatedSampleRate1 {
            get {
                return this.mfEstimatedSampleRate1Field;
            }
            set {
                this.mfEstimatedSampleRate1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfEstimatedSampleRate1Specified {
            get {
                return this.mfEstimatedSampleRate1FieldSpecified;
            }
            set {
                this.mfEstimatedSampleRate1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfLevelDegraded")]
        public float mfLevelDegraded1 {
            get {
                return this.mfLevelDegraded1Field;
            }
            set {
                this.mfLevelDegraded1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfLevelDegraded1Specified {
            get {
                return this.mfLevelDegraded1FieldSpecified;
            }
            set {
                this.mfLevelDegraded1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfLevelReference")]
        public float mfLevelReference1 {
            get {
                return this.mfLevelReference1Field;
            }
            set {
                this.mfLevelReference1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfLevelReference1Specified {
            get {
                return this.mfLevelReference1FieldSpecified;
            }
            set {
                this.mfLevelReference1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfMOSLQO")]
        public float mfMOSLQO1 {
            get {
                return this.mfMOSLQO1Field;
            }
            set {
                this.mfMOSLQO1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfMOSLQO1Specified {
            get {
                return this.mfMOSLQO1FieldSpecified;
            }
            set {
                this.mfMOSLQO1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfMaxDelay")]
        public float mfMaxDelay1 {
            get {
                return this.mfMaxDelay1Field;
            }
            set {
                this.mfMaxDelay1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfMaxDelay1Specified {
            get {
                return this.mfMaxDelay1FieldSpecified;
            }
            set {
                this.mfMaxDelay1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfMinDelay")]
        public float mfMinDelay1 {
            get {
                return this.mfMinDelay1Field;
            }
            set {
                this.mfMinDelay1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfMinDelay1Specified {
            get {
                return this.mfMinDelay1FieldSpecified;
            }
            set {
                this.mfMinDelay1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfP56ActiveSpeechLevelDegdB")]
        public float mfP56ActiveSpeechLevelDegdB1 {
            get {
                return this.mfP56ActiveSpeechLevelDegdB1Field;
            }
            set {
                this.mfP56ActiveSpeechLevelDegdB1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56ActiveSpeechLevelDegdB1Specified {
            get {
                return this.mfP56ActiveSpeechLevelDegdB1FieldSpecified;
            }
            set {
                this.mfP56ActiveSpeechLevelDegdB1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfP56ActiveSpeechLevelRefdB")]
        public float mfP56ActiveSpeechLevelRefdB1 {
            get {
                return this.mfP56ActiveSpeechLevelRefdB1Field;
            }
            set {
                this.mfP56ActiveSpeechLevelRefdB1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56ActiveSpeechLevelRefdB1Specified {
            get {
                return this.mfP56ActiveSpeechLevelRefdB1FieldSpecified;
            }
            set {
                this.mfP56ActiveSpeechLevelRefdB1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfP56PauseLevelDegdB")]
        public float mfP56PauseLevelDegdB1 {
            get {
                return this.mfP56PauseLevelDegdB1Field;
            }
            set {
                this.mfP56PauseLevelDegdB1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56PauseLevelDegdB1Specified {
            get {
                return this.mfP56PauseLevelDegdB1FieldSpecified;
            }
            set {
                this.mfP56PauseLevelDegdB1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfP56PauseLevelRefdB")]
        public float mfP56PauseLevelRefdB1 {
            get {
                return this.mfP56PauseLevelRefdB1Field;
            }
            set {
                this.mfP56PauseLevelRefdB1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfP56PauseLevelRefdB1Specified {
            get {
                return this.mfP56PauseLevelRefdB1FieldSpecified;
            }
            set {
                this.mfP56PauseLevelRefdB1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfPitchDegraded")]
        public float mfPitchDegraded1 {
            get {
                return this.mfPitchDegraded1Field;
            }
            set {
                this.mfPitchDegraded1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfPitchDegraded1Specified {
            get {
                return this.mfPitchDegraded1FieldSpecified;
            }
            set {
                this.mfPitchDegraded1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfPitchReference")]
        public float mfPitchReference1 {
            get {
                return this.mfPitchReference1Field;
            }
            set {
                this.mfPitchReference1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfPitchReference1Specified {
            get {
                return this.mfPitchReference1FieldSpecified;
            }
            set {
                this.mfPitchReference1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfSnrDegraded")]
        public float mfSnrDegraded1 {
            get {
                return this.mfSnrDegraded1Field;
            }
            set {
                this.mfSnrDegraded1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfSnrDegraded1Specified {
            get {
                return this.mfSnrDegraded1FieldSpecified;
            }
            set {
                this.mfSnrDegraded1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mfSnrReference")]
        public float mfSnrReference1 {
            get {
                return this.mfSnrReference1Field;
            }
            set {
                this.mfSnrReference1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfSnrReference1Specified {
            get {
                return this.mfSnrReference1FieldSpecified;
            }
            set {
                this.mfSnrReference1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mfpMOSPerFrame", IsNullable=true)]
        public Nullable<float>[] mfpMOSPerFrame1 {
            get {
                return this.mfpMOSPerFrame1Field;
            }
            set {
                this.mfpMOSPerFrame1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("miResamplingApplied")]
        public int miResamplingApplied1 {
            get {
                return this.miResamplingApplied1Field;
            }
            set {
                this.miResamplingApplied1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool miResamplingApplied1Specified {
            get {
                return this.miResamplingApplied1FieldSpecified;
            }
            set {
                this.miResamplingApplied1FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mpfDegAlignedTimeBuffer", IsNullable=true)]
        public Nullable<float>[] mpfDegAlignedTimeBuffer1 {
            get {
                return this.mpfDegAlignedTimeBuffer1Field;
            }
            set {
                this.mpfDegAlignedTimeBuffer1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mpfDelayVsTimeBufferInp", IsNullable=true)]
        public Nullable<float>[] mpfDelayVsTimeBufferInp1 {
            get {
                return this.mpfDelayVsTimeBufferInp1Field;
            }
            set {
                this.mpfDelayVsTimeBufferInp1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mpfDelayVsTimeBufferRes", IsNullable=true)]
        public Nullable<float>[] mpfDelayVsTimeBufferRes1 {
            get {
                return this.mpfDelayVsTimeBufferRes1Field;
            }
            set {
                this.mpfDelayVsTimeBufferRes1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mpfRefAlignedTimeBuffer", IsNullable=true)]
        public Nullable<float>[] mpfRefAlignedTimeBuffer1 {
            get {
                return this.mpfRefAlignedTimeBuffer1Field;
            }
            set {
                this.mpfRefAlignedTimeBuffer1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechLengthDeg", IsNullable=true)]
        public Nullable<int>[] mpiVADSpeechLengthDeg1 {
            get {
                return this.mpiVADSpeechLengthDeg1Field;
            }
            set {
                this.mpiVADSpeechLengthDeg1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechLengthRef", IsNullable=true)]
        public Nullable<int>[] mpiVADSpeechLengthRef1 {
            get {
                return this.mpiVADSpeechLengthRef1Field;
            }
            set {
                this.mpiVADSpeechLengthRef1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechStartDeg", IsNullable=true)]
        public Nullable<int>[] mpiVADSpeechStartDeg1 {
            get {
                return this.mpiVADSpeechStartDeg1Field;
            }
            set {
                this.mpiVADSpeechStartDeg1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mpiVADSpeechStartRef", IsNullable=true)]
        public Nullable<int>[] mpiVADSpeechStartRef1 {
            get {
                return this.mpiVADSpeechStartRef1Field;
            }
            set {
                this.mpiVADSpeechStartRef1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mppfLoudnessDensityDeg", IsNullable=true)]
        public Nullable<float>[] mppfLoudnessDensityDeg1 {
            get {
                return this.mppfLoudnessDensityDeg1Field;
            }
            set {
                this.mppfLoudnessDensityDeg1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mppfLoudnessDensityRef", IsNullable=true)]
        public Nullable<float>[] mppfLoudnessDensityRef1 {
            get {
                return this.mppfLoudnessDensityRef1Field;
            }
            set {
                this.mppfLoudnessDensityRef1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mppfNoiseLoudnessGraph", IsNullable=true)]
        public Nullable<float>[] mppfNoiseLoudnessGraph1 {
            get {
                return this.mppfNoiseLoudnessGraph1Field;
            }
            set {
                this.mppfNoiseLoudnessGraph1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mppfSpectrumDeg", IsNullable=true)]
        public Nullable<float>[] mppfSpectrumDeg1 {
            get {
                return this.mppfSpectrumDeg1Field;
            }
            set {
                this.mppfSpectrumDeg1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mppfSpectrumRef", IsNullable=true)]
        public Nullable<float>[] mppfSpectrumRef1 {
            get {
                return this.mppfSpectrumRef1Field;
            }
            set {
                this.mppfSpectrumRef1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulElementsInDegAlignedTimeBuffer")]
        public int mulElementsInDegAlignedTimeBuffer1 {
            get {
                return this.mulElementsInDegAlignedTimeBuffer1Field;
            }
            set {
                this.mulElementsInDegAlignedTimeBuffer1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInDegAlignedTimeBuffer1Specified {
            get {
                return this.mulElementsInDegAlignedTimeBuffer1FieldSpecified;
            }
            set {
                this.mulElementsInDegAlignedTimeBuffer1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulElementsInDelayBuffer")]
        public int mulElementsInDelayBuffer1 {
            get {
                return this.mulElementsInDelayBuffer1Field;
            }
            set {
                this.mulElementsInDelayBuffer1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInDelayBuffer1Specified {
            get {
                return this.mulElementsInDelayBuffer1FieldSpecified;
            }
            set {
                this.mulElementsInDelayBuffer1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulElementsInRefAlignedTimeBuffer")]
        public int mulElementsInRefAlignedTimeBuffer1 {
            get {
                return this.mulElementsInRefAlignedTimeBuffer1Field;
            }
            set {
                this.mulElementsInRefAlignedTimeBuffer1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInRefAlignedTimeBuffer1Specified {
            get {
                return this.mulElementsInRefAlignedTimeBuffer1FieldSpecified;
            }
            set {
                this.mulElementsInRefAlignedTimeBuffer1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulElementsInVADVectors")]
        public int mulElementsInVADVectors1 {
            get {
                return this.mulElementsInVADVectors1Field;
            }
            set {
                this.mulElementsInVADVectors1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulElementsInVADVectors1Specified {
            get {
                return this.mulElementsInVADVectors1FieldSpecified;
            }
            set {
                this.mulElementsInVADVectors1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulFrameSize")]
        public int mulFrameSize1 {
            get {
                return this.mulFrameSize1Field;
            }
            set {
                this.mulFrameSize1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulFrameSize1Specified {
            get {
                return this.mulFrameSize1FieldSpecified;
            }
            set {
                this.mulFrameSize1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulMOSPerFrameBufferSize")]
        public int mulMOSPerFrameBufferSize1 {
            get {
                return this.mulMOSPerFrameBufferSize1Field;
            }
            set {
                this.mulMOSPerFrameBufferSize1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulMOSPerFrameBufferSize1Specified {
            get {
                return this.mulMOSPerFrameBufferSize1FieldSpecified;
            }
            set {
                this.mulMOSPerFrameBufferSize1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulMode")]
        public int mulMode1 {
            get {
                return this.mulMode1Field;
            }
            set {
                this.mulMode1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulMode1Specified {
            get {
                return this.mulMode1FieldSpecified;
            }
            set {
                this.mulMode1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulNrBarkBands")]
        public int mulNrBarkBands1 {
            get {
                return this.mulNrBarkBands1Field;
            }
            set {
                this.mulNrBarkBands1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulNrBarkBands1Specified {
            get {
                return this.mulNrBarkBands1FieldSpecified;
            }
            set {
                this.mulNrBarkBands1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulNrFramesInSpectrogram")]
        public int mulNrFramesInSpectrogram1 {
            get {
                return this.mulNrFramesInSpectrogram1Field;
            }
            set {
                this.mulNrFramesInSpectrogram1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulNrFramesInSpectrogram1Specified {
            get {
                return this.mulNrFramesInSpectrogram1FieldSpecified;
            }
            set {
                this.mulNrFramesInSpectrogram1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulNrLinesInSpectra")]
        public int mulNrLinesInSpectra1 {
            get {
                return this.mulNrLinesInSpectra1Field;
            }
            set {
                this.mulNrLinesInSpectra1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulNrLinesInSpectra1Specified {
            get {
                return this.mulNrLinesInSpectra1FieldSpecified;
            }
            set {
                this.mulNrLinesInSpectra1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulSampleRate")]
        public int mulSampleRate1 {
            get {
                return this.mulSampleRate1Field;
            }
            set {
                this.mulSampleRate1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulSampleRate1Specified {
            get {
                return this.mulSampleRate1FieldSpecified;
            }
            set {
                this.mulSampleRate1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mulWarningStatus")]
        public int mulWarningStatus1 {
            get {
                return this.mulWarningStatus1Field;
            }
            set {
                this.mulWarningStatus1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mulWarningStatus1Specified {
            get {
                return this.mulWarningStatus1FieldSpecified;
            }
            set {
                this.mulWarningStatus1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ppHistogram", IsNullable=true)]
        public Nullable<int>[] ppHistogram {
            get {
                return this.ppHistogramField;
            }
            set {
                this.ppHistogramField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dDeltaTime")]
        public double dDeltaTime1 {
            get {
                return this.dDeltaTime1Field;
            }
            set {
                this.dDeltaTime1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dDeltaTime1Specified {
            get {
                return this.dDeltaTime1FieldSpecified;
            }
            set {
                this.dDeltaTime1FieldSpecified = value;
            }
        }
        
        public float pBinWidthExt {
            get {
                return this.pBinWidthExtField;
            }
            set {
                this.pBinWidthExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pBinWidthExtSpecified {
            get {
                return this.pBinWidthExtFieldSpecified;
            }
            set {
                this.pBinWidthExtFieldSpecified = value;
            }
        }
        
        public float pFirstBin {
            get {
                return this.pFirstBinField;
            }
            set {
                this.pFirstBinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pFirstBinSpecified {
            get {
                return this.pFirstBinFieldSpecified;
            }
            set {
                this.pFirstBinFieldSpecified = value;
            }
        }
        
        public int pNumBinsExt {
            get {
                return this.pNumBinsExtField;
            }
            set {
                this.pNumBinsExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pNumBinsExtSpecified {
            get {
                return this.pNumBinsExtFieldSpecified;
            }
            set {
                this.pNumBinsExtFieldSpecified = value;
            }
        }
        
        public int pPeakIndexExt {
            get {
                return this.pPeakIndexExtField;
            }
            set {
                this.pPeakIndexExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pPeakIndexExtSpecified {
            get {
                return this.pPeakIndexExtFieldSpecified;
            }
            set {
                this.pPeakIndexExtFieldSpecified = value;
            }
        }
    }
}
